/*
 * Adds schema helpers to XMLTemplateDC. CreateTableSQL builds the CREATE TABLE text for
 * jalrabexXMLTemplate, and CreateTable runs that text on the given connection. CreateForeignKey
 * executes each statement returned by CreateForeignKeySQL in order, and that list is empty, so
 * nothing is run.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	public class XMLTemplate : XMLTemplateDC
    {
        public XMLTemplate() : base() { }

        public XMLTemplate(SqlConnection cn) : base(cn) { }

        public static void CreateTable(SqlConnection cn)
        {
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        public static string CreateTableSQL()
        {
            string sSql;
            sSql = "CREATE TABLE jalrabexXMLTemplate (";
            // The column sizes match the MaxLength values in XMLTemplateDCSchema, for example
            // nvarchar(20) for sTemplateCode.
            sSql += "[iTemplate_id] int NOT NULL, ";
            sSql += "[sTemplateCode] nvarchar(20) NOT NULL, ";
            sSql += "[sTemplateType] nvarchar(20) NULL, ";
            sSql += "[sTemplateName] nvarchar(200) NOT NULL, ";
            sSql += "[sTemplateXML] ntext NOT NULL, ";
            sSql += "[sInsert_id] nvarchar(50) NULL, ";
            sSql += "[dtInsert_dt] datetime NULL, ";
            sSql += "[sLastUpdate_id] nvarchar(50) NULL, ";
            sSql += "[dtLastUpdate_dt] datetime NULL, ";
            sSql += "[iConcurrency_id] smallint NULL ";
            // The primary key is on iTemplate_id and a unique constraint is on sTemplateCode, so
            // the database rejects a second row with the same code.
            sSql += ", CONSTRAINT PK_jalrabexTemplate PRIMARY KEY (";
            sSql += "iTemplate_id ";
            sSql += ") ";
            sSql += ", CONSTRAINT IX_jalrabexTemplate UNIQUE (";
            sSql += "sTemplateCode ";
            sSql += ") ";
            sSql += ")";
            return sSql;
        }

        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> ASQL = CreateForeignKeySQL();
            // Statements run one by one on the same connection in list order. An empty list means
            // the loop body never runs.
            foreach (string s in ASQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(s, cn);
            }
        }

        public static List<string> CreateForeignKeySQL()
        {
            return new List<string>();
        }

	}
}
