namespace JALRABEX.BusinessLayer
{
	using System;
	using System.Data.SqlClient;
	using System.Collections.Generic;

	public class RPDtl1 : RPDtl1DC { 
		public RPDtl1() : base() {
		}

		public RPDtl1(SqlConnection cn) : base(cn) {
		}

		/// <summary>
		/// To create table on database.
		/// </summary>
		/// <param name="cn">SqlConnection object.</param>
		/// <exception cref="Exception">Unable to create table on database.</exception>
		public static void CreateTable(SqlConnection cn) {
			// CreateTable must run before CreateForeignKey, because the constraints alter this
			// table.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// To get the create table sql statement.
		/// 
		/// Sample:
		/// CREATE TABLE table1 (
		/// id int NOT NULL ,
		/// name nvarchar (25),
		/// CONSTRAINT PK_id PRIMARY KEY (
		/// id
		/// )
		/// )
		/// </summary>
		/// <returns>Create table sql statement.</returns>
		public static string CreateTableSQL() {
			string sqlCommand = "CREATE TABLE jalrabexRPDtl1 (";
			sqlCommand += "[iRPDtl_id] int NOT NULL, ";
			// Column widths here must match the MaxLength properties in RPDtl1DCSchema; a change
			// in one place needs the same change in the other.
			sqlCommand += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sqlCommand += "[sRPNum] nvarchar(20) NOT NULL, ";
			sqlCommand += "[sRPDtlRef] nvarchar(20) NULL, ";
			sqlCommand += "[sRPDtlRefNum] nvarchar(50) NULL, ";
			sqlCommand += "[sRPDtlType] nvarchar(2) NULL, ";
			sqlCommand += "[sRPDtlDescription] nvarchar(1000) NULL, ";
			// Exchange rates keep six decimal places and amounts keep two, so a rate such as
			// 7.812345 is stored exactly while an amount of 10.005 is rounded by SQL Server.
			sqlCommand += "[nRPDtlExchange] numeric(18, 6) NULL, ";
			sqlCommand += "[sCurrencyCode] nvarchar(3) NULL, ";
			sqlCommand += "[nRPDtlTAmt] numeric(14, 2) NULL, ";
			sqlCommand += "[nRPDtlAAmt] numeric(14, 2) NULL, ";
			sqlCommand += "[nRPDtlBExch] numeric(18, 6) NULL, ";
			sqlCommand += "[nRPDtlPayTAmt] numeric(14, 2) NULL, ";
			sqlCommand += "[nRPDtlPayAAmt] numeric(14, 2) NULL, ";
			sqlCommand += "[sJobCode] nvarchar(20) NULL, ";
			sqlCommand += "[sCostCode] nvarchar(20) NULL, ";
			sqlCommand += "[isRPDtlDeposit] bit NULL, ";
			sqlCommand += "[sChartCode] nvarchar(20) NULL, ";
			sqlCommand += "[sInsert_id] nvarchar(50) NULL, ";
			sqlCommand += "[dtInsert_dt] datetime NULL, ";
			sqlCommand += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sqlCommand += "[dtLastUpdate_dt] datetime NULL, ";
			sqlCommand += "[iConcurrency_id] smallint NULL ";
			// The primary key is iRPDtl_id alone, not the company and RP number, so ids must be
			// unique across all companies and headers.
			sqlCommand += ", CONSTRAINT PK_jalrabexRPDtl1 PRIMARY KEY (";
			sqlCommand += "iRPDtl_id ";
			sqlCommand += ") ";
			sqlCommand += ")";
			return sqlCommand;
		}
		#region Foreign Key

		/// <summary>
		/// To create Foreign Key on database.
		/// </summary>
		/// <param name="cn">SqlConnection object.</param>
		/// <exception cref="Exception">Unable to create foreign key on database.</exception>
		public static void CreateForeignKey(SqlConnection cn) {
			List<string> sqlCommand = CreateForeignKeySQL();
			foreach (string sql in sqlCommand) {
				// Statements run in list order on the same connection, and each one assumes the
				// table and its referenced tables already exist; if one throws, the constraints
				// added before it stay in place.
				VALNOLIAUtility.ExecuteNonQuery(sql, cn);
			}
		}

		/// <summary>
		/// To get the create foreign key sql statement.
		/// 
		/// Example:
		/// ALTER TABLE jalrabexCategory ADD CONSTRAINT 
		/// FK_jalrabexCategory_jalrabexDepartment_Dept_Code FOREIGN KEY
		/// (sDeptCode) REFERENCES jalrabexDepartment(sDeptCode)
		/// GO
		/// </summary>
		/// <returns>The create foreign key sql statement.</returns>
		public static List<string> CreateForeignKeySQL() {
			List<string> sqlCommand = new List<string>();
			string s;
			// The chart and currency links reference nullable columns, so a row with a null
			// sChartCode or sCurrencyCode is not checked against either table.
			s = "ALTER TABLE jalrabexRPDtl1 ADD CONSTRAINT FK_jalrabexRPDtl1_jalrabexChart FOREIGN KEY(";
			s += "sChartCode ";
			s += ") REFERENCES jalrabexChart (";
			s += "sChartCode ";
			s += ")";
			sqlCommand.Add(s);
			s = "ALTER TABLE jalrabexRPDtl1 ADD CONSTRAINT FK_jalrabexRPDtl1_jalrabexCurrency FOREIGN KEY(";
			s += "sCurrencyCode ";
			s += ") REFERENCES jalrabexCurrency (";
			s += "sCurrencyCode ";
			s += ")";
			sqlCommand.Add(s);
			// This is a composite key, so jalrabexRP needs a primary or unique key on
			// (sCompanyCode, sRPNum) in this same column order, or the ALTER fails.
			s = "ALTER TABLE jalrabexRPDtl1 ADD CONSTRAINT FK_jalrabexRPDtl1_jalrabexRP FOREIGN KEY(";
			s += "sCompanyCode, ";
			s += "sRPNum ";
			s += ") REFERENCES jalrabexRP (";
			s += "sCompanyCode, ";
			s += "sRPNum ";
			s += ")";
			sqlCommand.Add(s);
			return sqlCommand;
		}
		#endregion
	}
}
