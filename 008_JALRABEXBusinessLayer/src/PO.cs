/*
 * Builds and runs the DDL for the jalrabexPO table. CreateTableSQL assembles one CREATE TABLE
 * statement, and CreateTable sends it through VALNOLIAUtility.ExecuteNonQuery on a connection the
 * caller supplies. CreateForeignKeySQL and CreateForeignKey do the same for five ALTER TABLE
 * statements. The SQL is fixed string concatenation with no parameters or input, so each builder
 * returns identical text on every call.
 */
using System.Data.SqlClient;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Table-creation helpers for jalrabexPO; the base PODC class supplies the instance behaviour
	/// through these two constructors.
	/// </summary>
	public class PO : PODC
	{
		public PO() : base() {}
		/// <summary>
		/// The connection is handed straight to PODC; this class keeps no reference of its own.
		/// </summary>
		public PO(SqlConnection cn) : base(cn) {}

		#region CreateTable

		/// <summary>
		/// Runs the CREATE TABLE script on the caller's connection; it fails if jalrabexPO already
		/// exists, and it must run before CreateForeignKey.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// Nothing here opens or closes cn, so the caller manages its state.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		public static string CreateTableSQL()
		{
			// Every column definition ends with COMMA except iConcurrency_id, which ends with a
			// space because each constraint clause supplies its own leading comma.
			string COMMA = ", ";

			string strSQL = "CREATE TABLE jalrabexPO (";
				// iPO_id has no IDENTITY or default, so every insert must supply the key value
				// itself.
				strSQL += "[iPO_id] int NOT NULL" + COMMA;
				strSQL += "[sCompanyCode] nvarchar(4) NOT NULL" + COMMA;
				strSQL += "[sPONum] nvarchar(20) NOT NULL" + COMMA;
				strSQL += "[sPORevise] nvarchar(2) NOT NULL" + COMMA;
				strSQL += "[dtPODate] datetime NOT NULL" + COMMA;
				strSQL += "[sBPCode] nvarchar(20) NOT NULL" + COMMA;
				strSQL += "[sBPLocationCode] nvarchar(10) NULL" + COMMA;
				strSQL += "[sBPLocationCode2] nvarchar(10) NULL" + COMMA;
				strSQL += "[sBPLocationCode3] nvarchar(10) NULL" + COMMA;
				strSQL += "[sBPLocationCode4] nvarchar(10) NULL" + COMMA;
				strSQL += "[sPORef] nvarchar(50) NULL" + COMMA;
				strSQL += "[sPOSubject] nvarchar(100) NULL" + COMMA;
				strSQL += "[sEmployeeCode] nvarchar(20) NULL" + COMMA;
				strSQL += "[sPORemark] nvarchar(4000) NULL" + COMMA;
				strSQL += "[sPOComment] nvarchar(4000) NULL" + COMMA;
				strSQL += "[sCurrencyCode] nvarchar(3) NOT NULL" + COMMA;
				strSQL += "[nPOExchange] numeric(18, 6) NOT NULL" + COMMA;
				strSQL += "[sPOPayTerm] nvarchar(4) NULL" + COMMA;
				strSQL += "[sPOTerms] nvarchar(50) NULL" + COMMA;
				strSQL += "[isPOApproved] bit NULL" + COMMA;
				strSQL += "[isPOClose] bit NULL" + COMMA;
				strSQL += "[isPOVoid] bit NULL" + COMMA;
				strSQL += "[isPOInclusive] bit NULL" + COMMA;
				strSQL += "[isPOContract] bit NULL" + COMMA;
				strSQL += "[isPOInvoice] bit NULL" + COMMA;
				strSQL += "[isPrintLH] bit NULL" + COMMA;
				// ntext has no declared length, which is why PODCSchema reports -1 for this
				// column.
				strSQL += "[sPODocuProperties] ntext NULL" + COMMA;
				strSQL += "[sLayoutCode] nvarchar(10) NULL" + COMMA;
				strSQL += "[sLayoutSize] nvarchar(10) NULL" + COMMA;
				strSQL += "[sDocuTitle] nvarchar(50) NULL" + COMMA;
				strSQL += "[sDocuRef1] nvarchar(50) NULL" + COMMA;
				strSQL += "[sDocuRef2] nvarchar(50) NULL" + COMMA;
				strSQL += "[sDocuRef3] nvarchar(50) NULL" + COMMA;
				strSQL += "[sDocuRef4] nvarchar(50) NULL" + COMMA;
				strSQL += "[sDocuRef5] nvarchar(50) NULL" + COMMA;
				strSQL += "[sInsert_id] nvarchar(50) NULL" + COMMA;
				strSQL += "[dtInsert_dt] datetime NULL" + COMMA;
				strSQL += "[sLastUpdate_id] nvarchar(50) NULL" + COMMA;
				strSQL += "[dtLastUpdate_dt] datetime NULL" + COMMA;
				strSQL += "[iConcurrency_id] smallint NULL ";
				strSQL += ", CONSTRAINT PK_jalrabexPO PRIMARY KEY (";
				strSQL += "iPO_id ";
				strSQL += ") ";
				// sPORevise is not in this unique constraint, so two rows that differ only in
				// sPORevise are rejected; company "A001" can hold PO number "0001" once, while
				// another company may reuse it.
				strSQL += ", CONSTRAINT IX_jalrabexPO UNIQUE (";
				strSQL += "sCompanyCode" + COMMA;
				strSQL += "sPONum ";
				strSQL += ") ";
			strSQL += ")";

			return strSQL;
		}

		#endregion //CreateTable

		#region CreateForeignKey

		public static void CreateForeignKey(SqlConnection cn)
		{
			System.Collections.Generic.List<string> sqlContainer = CreateForeignKeySQL();

			// The statements run one at a time on the same connection in list order: BPLocation,
			// Company, Currency, Employee, PayTerm.
			foreach(string sql in sqlContainer)
			{
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}

		/// <summary>
		/// Every referenced table (jalrabexBPLocation, jalrabexCompany, jalrabexCurrency,
		/// jalrabexEmployee, jalrabexPayTerm) must exist with a matching key before these
		/// statements run.
		/// </summary>
		public static System.Collections.Generic.List<string> CreateForeignKeySQL()
		{
			string COMMA = ", ";
			System.Collections.Generic.List<string> sqlContainer = new System.Collections.Generic.List<string>();

			// This is a composite key, so the pair must match a jalrabexBPLocation row. Under SQL
			// Server's default rules, a row whose sBPLocationCode is NULL skips the check.
			// sBPLocationCode2 to 4 get no foreign key.
			string strSQL = "ALTER TABLE jalrabexPO ADD CONSTRAINT FK_jalrabexPO_jalrabexBPLocation FOREIGN KEY(";
				strSQL += "sBPCode" + COMMA;
				strSQL += "sBPLocationCode ";
			strSQL += ") REFERENCES jalrabexBPLocation (";
				strSQL += "sBPCode" + COMMA;
				strSQL += "sBPLocationCode ";
			strSQL += ")";

			sqlContainer.Add(strSQL);

			strSQL = "ALTER TABLE jalrabexPO ADD CONSTRAINT FK_jalrabexPO_jalrabexCompany FOREIGN KEY(";
				strSQL += "sCompanyCode ";
			strSQL += ") REFERENCES jalrabexCompany (";
				strSQL += "sCompanyCode ";
			strSQL += ")";

			sqlContainer.Add(strSQL);

			strSQL = "ALTER TABLE jalrabexPO ADD CONSTRAINT FK_jalrabexPO_jalrabexCurrency FOREIGN KEY(";
				strSQL += "sCurrencyCode ";
			strSQL += ") REFERENCES jalrabexCurrency (";
				strSQL += "sCurrencyCode ";
			strSQL += ")";

			sqlContainer.Add(strSQL);

			// sEmployeeCode is nullable, so a PO with no employee passes this constraint.
			strSQL = "ALTER TABLE jalrabexPO ADD CONSTRAINT FK_jalrabexPO_jalrabexEmployee FOREIGN KEY(";
				strSQL += "sEmployeeCode ";
			strSQL += ") REFERENCES jalrabexEmployee (";
				strSQL += "sEmployeeCode ";
			strSQL += ")";

			sqlContainer.Add(strSQL);

			// This is the only key whose column names differ on each side: sPOPayTerm points to
			// sPayCode.
			strSQL = "ALTER TABLE jalrabexPO ADD CONSTRAINT FK_jalrabexPO_jalrabexPayTerm FOREIGN KEY(";
				strSQL += "sPOPayTerm ";
			strSQL += ") REFERENCES jalrabexPayTerm (";
				strSQL += "sPayCode ";
			strSQL += ")";

			sqlContainer.Add(strSQL);

			return sqlContainer;
		}

		#endregion //CreateForeignKey
	}
}
