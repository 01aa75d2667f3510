/*
 * Adds table-creation helpers on top of ControlTypeDC. CreateTableSQL builds the CREATE TABLE text
 * for jalrabexControlType and CreateTable runs it on a given connection, while CreateForeignKey
 * runs each statement that CreateForeignKeySQL returns.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class ControlType : ControlTypeDC
	{
    public ControlType()
    {
    }

    public ControlType(SqlConnection cn) : base(cn)
    {
    }

    public static void CreateTable(SqlConnection cn)
    {
        VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
    }

    public static string CreateTableSQL()
    {
      // The six key and data columns are NOT NULL while the audit columns accept NULL. iCtrl_id is
      // the primary key, and the unique constraint allows one row per company, user, document and
      // control name.
      string   strTemp="CREATE TABLE jalrabexControlType (";
      strTemp = strTemp + "[iCtrl_id] int NOT NULL, ";
      strTemp = strTemp + "[sCompanyCode] nvarchar(4) NOT NULL, ";
      strTemp = strTemp + "[sUserId] nvarchar(50) NOT NULL, ";
      strTemp = strTemp + "[sDocuName] nvarchar(50) NOT NULL, ";
      strTemp = strTemp + "[sCtrlName] nvarchar(50) NOT NULL, ";
      strTemp = strTemp + "[sCtrlType] nvarchar(10) NOT NULL, ";
      strTemp = strTemp + "[sInsert_id] nvarchar(50) NULL, ";
      strTemp = strTemp + "[dtInsert_dt] datetime NULL, ";
      strTemp = strTemp + "[sLastUpdate_id] nvarchar(50) NULL, ";
      strTemp = strTemp + "[dtLastUpdate_dt] datetime NULL, ";
      strTemp = strTemp + "[iConcurrency_id] smallint NULL ";
      strTemp = strTemp + ", CONSTRAINT PK_jalrabexControlType PRIMARY KEY ("; 
      strTemp = strTemp + "iCtrl_id ";
      strTemp = strTemp + ") ";
      strTemp = strTemp + ", CONSTRAINT IX_jalrabexControlType UNIQUE ("; 
      strTemp = strTemp + "sCompanyCode, ";
      strTemp = strTemp + "sUserId, ";
      strTemp = strTemp + "sDocuName, ";
      strTemp = strTemp + "sCtrlName ";
      strTemp = strTemp + ") ";
      strTemp = strTemp + ")";
        
        return strTemp;
    }
    
    public static void CreateForeignKey(SqlConnection cn)
    {
        System.Collections.Generic.List<string> sqltext=CreateForeignKeySQL();
        foreach(string sql in sqltext)
        {
            VALNOLIAUtility.ExecuteNonQuery(sql, cn);
        }
    }

    public static System.Collections.Generic.List<string> CreateForeignKeySQL()
    {
      // The list is empty, so CreateForeignKey executes nothing for this table.
      return new System.Collections.Generic.List<string>();
    }
  }
}
