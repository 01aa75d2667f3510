/*
 * Builds the SQL Server statements that create the jalrabexLeadsNote table and runs them over a
 * connection the caller supplies. Each *SQL method returns statement text, and its matching method
 * passes that text to VALNOLIAUtility.ExecuteNonQuery.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
    public class LeadsNote:LeadsNoteDC
    {
        public LeadsNote()
            : base()
        {
        }

        public LeadsNote(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// The statement has no existence check, so SQL Server rejects it if the table already
        /// exists.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string l_Return;
            l_Return = "CREATE TABLE jalrabexLeadsNote (";
            l_Return += "[iNote_id] int NOT NULL, ";
            l_Return += "[sLeadsId] nvarchar(15) NOT NULL, ";
            l_Return += "[dtNoteDate] datetime NOT NULL, ";
            l_Return += "[sNoteEmployee] nvarchar(20) NULL, ";
            l_Return += "[sNoteDescription] nvarchar(4000) NULL, ";
            l_Return += "[sNoteType] nvarchar(50) NOT NULL, ";
            l_Return += "[sNoteContact] nvarchar(100) NULL, ";
            l_Return += "[sInsert_id] nvarchar(50) NULL, ";
            l_Return += "[dtInsert_dt] datetime NULL, ";
            l_Return += "[sLastUpdate_id] nvarchar(50) NULL, ";
            l_Return += "[dtLastUpdate_dt] datetime NULL, ";
            // This column has no trailing comma because the constraint clause below starts with
            // its own comma.
            l_Return += "[iConcurrency_id] smallint NULL ";
            // iNote_id alone is the key, so each note needs a unique id, while sLeadsId may repeat
            // across notes.
            l_Return += ", CONSTRAINT PK_jalrabexLeadsNote PRIMARY KEY (";
            l_Return += "iNote_id ";
            l_Return += ") ";
            l_Return += ")";
            return l_Return;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            // Runs the statements in list order; an empty list sends nothing to cn.
            System.Collections.Generic.List<string> l_Fks = CreateForeignKeySQL();
            foreach (string l_Fk in l_Fks)
            {
                VALNOLIAUtility.ExecuteNonQuery(l_Fk, cn);
            }
        }

        public static System.Collections.Generic.List<string> CreateForeignKeySQL()
        {
            // No foreign keys are defined, so no constraint ties sLeadsId to another table.
            return new System.Collections.Generic.List<string>();
        }

    }
}
