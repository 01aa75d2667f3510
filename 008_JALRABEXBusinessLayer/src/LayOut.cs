/*
 * Builds and runs the schema DDL for the jalrabexLayout table. CreateTableSQL concatenates one
 * CREATE TABLE statement with a primary key on iLayout_id and a unique constraint on sCompanyCode,
 * and CreateTable runs it on the given connection. CreateForeignKeySQL returns a list of ALTER
 * TABLE statements that link sCompanyCode to jalrabexCompany, and CreateForeignKey runs them in
 * list order. CreateTable must run before CreateForeignKey, and jalrabexCompany must already exist
 * with a key or unique constraint on sCompanyCode.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data Component class - Layout
	/// </summary>
	public class Layout : LayoutDC
	{
		/// <summary>
		/// Both constructors only forward to LayoutDC; the second passes the connection on to the
		/// base class.
		/// </summary>
		public Layout(){}
		public Layout(SqlConnection cn):base(cn){}

		//SQL Stored procedure/Function call - CreateTable
		public static void CreateTable(SqlConnection cn)
		{
			// SQL Server rejects CREATE TABLE when jalrabexLayout already exists, so this is meant
			// for a fresh database.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}    

		//Get -All - CreateTable SQL statements
		public static string CreateTableSQL()
		{
			//String Bulider
			string strSQL = "CREATE TABLE jalrabexLayout (";
			// Declared NOT NULL because it is the primary key column.
			strSQL += "[iLayout_id] int NOT NULL, ";
			// The UNIQUE constraint below allows at most one layout row per company code, and the
			// foreign key requires a matching company row.
			strSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			// The QO and DO templates allow 10 characters, while each template from PI onward
			// allows 8.
			strSQL += "[sQOLayoutTemplate] nvarchar(10) NULL, ";
			strSQL += "[sQOLayoutHeader] ntext NULL, ";
			strSQL += "[sQOLayoutFooter] ntext NULL, ";
			strSQL += "[sDOLayoutTemplate] nvarchar(10) NULL, ";
			strSQL += "[sDOLayoutHeader] ntext NULL, ";
			strSQL += "[sDOLayoutFooter] ntext NULL, ";
			strSQL += "[sPILayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sPILayoutHeader] ntext NULL, ";
			strSQL += "[sPILayoutFooter] ntext NULL, ";
			strSQL += "[sIVLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sIVLayoutHeader] ntext NULL, ";
			strSQL += "[sIVLayoutFooter] ntext NULL, ";
			strSQL += "[sDNLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sDNLayoutHeader] ntext NULL, ";
			strSQL += "[sDNLayoutFooter] ntext NULL, ";
			strSQL += "[sCNLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sCNLayoutHeader] ntext NULL, ";
			strSQL += "[sCNLayoutFooter] ntext NULL, ";
			strSQL += "[sRVLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sRVLayoutHeader] ntext NULL, ";
			strSQL += "[sRVLayoutFooter] ntext NULL, ";
			strSQL += "[sRELayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sRELayoutHeader] ntext NULL, ";
			strSQL += "[sRELayoutFooter] ntext NULL, ";
			strSQL += "[sPOLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sPOLayoutHeader] ntext NULL, ";
			strSQL += "[sPOLayoutFooter] ntext NULL, ";
			strSQL += "[sROLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sROLayoutHeader] ntext NULL, ";
			strSQL += "[sROLayoutFooter] ntext NULL, ";
			strSQL += "[sSILayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sSILayoutHeader] ntext NULL, ";
			strSQL += "[sSILayoutFooter] ntext NULL, ";
			strSQL += "[sSDLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sSDLayoutHeader] ntext NULL, ";
			strSQL += "[sSDLayoutFooter] ntext NULL, ";
			strSQL += "[sSCLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sSCLayoutHeader] ntext NULL, ";
			strSQL += "[sSCLayoutFooter] ntext NULL, ";
			strSQL += "[sPVLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sPVLayoutHeader] ntext NULL, ";
			strSQL += "[sPVLayoutFooter] ntext NULL, ";
			strSQL += "[sPELayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sPELayoutHeader] ntext NULL, ";
			strSQL += "[sPELayoutFooter] ntext NULL, ";
			strSQL += "[sPCLayoutTemplate] nvarchar(8) NULL, ";
			strSQL += "[sPCLayoutHeader] ntext NULL, ";
			strSQL += "[sPCLayoutFooter] ntext NULL, ";
			strSQL += "[sInsert_id] nvarchar(50) NULL, ";
			strSQL += "[dtInsert_dt] datetime NULL, ";
			strSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			strSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// This column has no trailing comma because the constraint clause below starts with
			// its own ", ".
			strSQL += "[iConcurrency_id] smallint NULL ";
			strSQL += ", CONSTRAINT PK_jalrabexLayout PRIMARY KEY (";
			strSQL += "iLayout_id ";
			strSQL += ") ";
			strSQL += ", CONSTRAINT IX_jalrabexLayout UNIQUE (";
			strSQL += "sCompanyCode ";
			strSQL += ") ";
			// Closes the column and constraint list that was opened after the table name.
			strSQL += ")";
			return strSQL;
		}

		//SQL Stored procedure/Function call - CreateForeignKey
		public static void CreateForeignKey(SqlConnection cn)
		{
			// Each statement runs as its own command on cn, in the order the list holds them.
			List<string> lstDDLs = CreateForeignKeySQL();
			foreach(string strDDL in lstDDLs)
			{
				VALNOLIAUtility.ExecuteNonQuery(strDDL, cn);	
			}
		}    

		//Get -All - CreateForeignKey SQL statements
		public static List<string> CreateForeignKeySQL()
		{
			//String Bulider
			List<string> lstSQLs = new List<string>();
			// The list holds one statement here; another foreign key is added by building and
			// appending another string.
			string strSQL;
			strSQL = "ALTER TABLE jalrabexLayout ADD CONSTRAINT FK_jalrabexLayout_jalrabexCompany FOREIGN KEY(";
			strSQL += "sCompanyCode ";
			strSQL += ") REFERENCES jalrabexCompany (";
			strSQL += "sCompanyCode ";
			strSQL += ")";
			lstSQLs.Add(strSQL);
			return lstSQLs;
		}

	}
}
