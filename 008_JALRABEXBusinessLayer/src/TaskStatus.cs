using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	///<summary>
	///<H3>Business Logic for SCD. Make local changes to performe the wished result</H3>
	///</summary>
	public class TaskStatus : TaskStatusDC
	{
		public TaskStatus():base()
		{
		}
		public TaskStatus(SqlConnection cn):base(cn)
		{
		}
		///<summary>
		///<H3>Create the table.</H3>
		///</summary>
		public static void CreateTable(SqlConnection cn){
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		///<summary>
		///<H3>Create a Create Table SQL.</H3>
		///<para>Creates the table with its primary key.</para> 
		///</summary>
		public static string CreateTableSQL(){
			string sSQL;
			sSQL = "CREATE TABLE jalrabexTaskStatus (";
			// The nvarchar lengths 4 and 50 match the MaxLength constants in TaskStatusDCSchema,
			// so change both together.
			sSQL += "[iTaskStatus_id] int NOT NULL, ";
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL += "[sTaskStatus] nvarchar(50) NOT NULL, ";
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			sSQL += "[iConcurrency_id] smallint NULL ";
			// The primary key is the single column iTaskStatus_id.
			sSQL  += ", CONSTRAINT PK_jalrabexTaskStatus PRIMARY KEY (";
			sSQL  += "iTaskStatus_id ";
			sSQL  += ") ";
			sSQL  += ")";
			return sSQL;
		}
		///<summary>
		///<H3>Create foreign keys.</H3>
		///</summary>
		public static void CreateForeignKey(SqlConnection cn){
			List<string> sSQLs = CreateForeignKeySQL();
			// Statements run one by one in list order. An empty list executes nothing.
			foreach(string sSQL in sSQLs)
			{
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}
		///<summary>
		///<H3>Create a Create Foreign Key SQL.</H3>
		///<para>This table has no foreign keys, so the list is empty.</para> 
		///</summary>
		public static List<string> CreateForeignKeySQL(){
			// An empty list makes CreateForeignKey a no-op for this table.
			return new List<string>();
		}
	}
}
