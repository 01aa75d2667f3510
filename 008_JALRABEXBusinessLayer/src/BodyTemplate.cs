/*
 * Adds table creation to the BodyTemplateDC row mapper and lists its column names and lengths.
 * CreateTable runs the CREATE TABLE text from CreateTableSQL, which makes iBody_id the primary key
 * and sBodyCode unique. CreateForeignKey runs each statement from CreateForeignKeySQL in order.
 * That list is empty here, so the call sends no SQL. BodyTemplateDCSchema returns each column name
 * as a string, plus maximum lengths that match the nvarchar sizes in the table script.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Summary description for BodyTemplate.
	/// </summary>
	public class BodyTemplate : BodyTemplateDC
	{
		public BodyTemplate()
			: base()
		{
		}

		public BodyTemplate(SqlConnection cn)
			: base(cn)
		{
		}
		
		public static void CreateTable(SqlConnection cn) 
		{
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		
		public static string CreateTableSQL()
		{
			string sql = "CREATE TABLE jalrabexBodyTemplate (";
			sql += "[iBody_id] int NOT NULL, ";
			sql += "[sBodyCode] nvarchar(100) NOT NULL, ";
			sql += "[sBodyType] nvarchar(20) NULL, ";
			sql += "[sBodyDocu] nvarchar(20) NULL, ";
			sql += "[sBodyName] nvarchar(100) NOT NULL, ";
			// Nullable image column. The insert and update texts of BodyTemplateDC name no
			// sBodyFile, so rows they write keep it NULL.
			sql += "[sBodyFile] image NULL, ";
			sql += "[sInsert_id] nvarchar(50) NULL, ";
			sql += "[dtInsert_dt] datetime NULL, ";
			sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sql += "[dtLastUpdate_dt] datetime NULL, ";
			sql += "[iConcurrency_id] smallint NULL ";
			// This key backs the MAX+1 id generation in BodyTemplateDC, so a repeated iBody_id is
			// rejected by the server.
			sql += ", CONSTRAINT PK_jalrabexBodyTemplate PRIMARY KEY (";
			sql += "iBody_id ";
			sql +=") ";
			// A unique sBodyCode means the IX filter in BodyTemplateDC matches at most one row,
			// and inserting a repeated code fails.
			sql += ", CONSTRAINT IX_jalrabexBodyTemplate UNIQUE (";
			sql += "sBodyCode ";
			sql +=") ";
			sql += ")";
			return sql;
		}
		
		public static void CreateForeignKey(SqlConnection cn)
		{
			List<string> fkSql = CreateForeignKeySQL();
			foreach (string sql in fkSql)
			{
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}
		
		public static List<string> CreateForeignKeySQL()
		{
			return new List<string>();
		}
	}
	
	public class BodyTemplateDCSchema 
	{
		public static String iBody_id {
			get {
				return "iBody_id";
			}
		}
		public static String sBodyCode {
			get {
				return "sBodyCode";
			}
		}
		public static String sBodyType {
			get {
				return "sBodyType";
			}
		}
		public static String sBodyDocu {
			get {
				return "sBodyDocu";
			}
		}
		public static String sBodyName {
			get {
				return "sBodyName";
			}
		}
		public static String sInsert_id {
			get {
				return "sInsert_id";
			}
		}
		public static String dtInsert_dt {
			get {
				return "dtInsert_dt";
			}
		}
		public static String sLastUpdate_id {
			get {
				return "sLastUpdate_id";
			}
		}
		public static String dtLastUpdate_dt {
			get {
				return "dtLastUpdate_dt";
			}
		}
		public static String iConcurrency_id {
			get {
				return "iConcurrency_id";
			}
		}
	
		/// <summary>
		/// Zero marks columns with no character length, namely the int, datetime and smallint
		/// columns.
		/// </summary>
		public static int iBody_idMaxLength {
			get {
				return 0;
			}
		}
		public static int sBodyCodeMaxLength {
			get {
				return 100;
			}
		}
		public static int sBodyTypeMaxLength {
			get {
				return 20;
			}
		}
		public static int sBodyDocuMaxLength {
			get {
				return 20;
			}
		}
		public static int sBodyNameMaxLength {
			get {
				return 100;
			}
		}
		public static int sInsert_idMaxLength {
			get {
				return 50;
			}
		}
		public static int dtInsert_dtMaxLength {
			get {
				return 0;
			}
		}
		public static int sLastUpdate_idMaxLength {
			get {
				return 50;
			}
		}
		public static int dtLastUpdate_dtMaxLength {
			get {
				return 0;
			}
		}
		public static int iConcurrency_idMaxLength {
			get {
				return 0;
			}
		}
	}
}
