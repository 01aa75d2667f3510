/*
 * Adds table setup to the NoteTypeDC record class: static methods build and run the CREATE TABLE
 * statement for jalrabexNoteType and any foreign-key statements, while the constructors only pass
 * through. No foreign keys are defined here, so CreateForeignKey runs nothing.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
namespace JALRABEX.BusinessLayer
{
	public class NoteType : NoteTypeDC
	{
		public NoteType()
        {
        }
		public NoteType(SqlConnection cn) : base(cn)
        {
        }
		public static void CreateTable(SqlConnection cn)
        {
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		public static string CreateTableSQL()
        {
			string strSQL = "CREATE TABLE jalrabexNoteType (";
			strSQL += "[iNoteType_id] int NOT NULL, ";
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			strSQL += "[sNoteType] nvarchar(50) NOT NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			strSQL += "[iConcurrency_id] smallint NULL ";
			// The key covers iNoteType_id alone and has no IDENTITY, because ids are assigned in
			// code by GetNewPrimaryKey.
			strSQL += ", CONSTRAINT PK_jalrabexNoteType_1 PRIMARY KEY (";
			strSQL += "iNoteType_id ";
			strSQL += ") ";
			strSQL += ")";
			return strSQL;
		}
		public static void CreateForeignKey(SqlConnection cn)
        {
			List<string> sqlLst = CreateForeignKeySQL();
			foreach(string sql in sqlLst)
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
		}
		public static List<string> CreateForeignKeySQL()
        {
			return new List<string>();
		}
	}
}
