/*
 * Builds SQL Server DDL for the jalrabexSA table as plain strings and runs it through
 * VALNOLIAUtility.ExecuteNonQuery on a connection the caller supplies. CreateTable sends one
 * CREATE TABLE statement, and CreateForeignKey sends the twelve ALTER TABLE statements from
 * CreateForeignKeySQL in list order. The static members share no state, and the two constructors
 * only forward to SADC. The foreign keys point at the Adjustment, Company, Job, Chart, ItemDtl,
 * Location and Warehouse tables, so those tables and their key columns must exist before
 * CreateForeignKey runs.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.Design;
using System.Collections.Generic;
using JALRABEX.BusinessLayer;


namespace JALRABEX.BusinessLayer
{
	/// <summary>
	/// Data-access class for the jalrabexSA table. Its static members build and run the table and
	/// foreign-key DDL. Instance state comes from SADC.
	/// </summary>
	public class SA : SADC
	{		
		public SA() :  base() 
		{
		}

		/// <summary>
		/// The connection is handed to SADC unchanged.
		/// </summary>
		public SA(SqlConnection cn) :  base(cn) 
		{
		}

		/// <summary>
		/// Runs CreateTableSQL on the given connection. Call it before CreateForeignKey, because
		/// the ALTER TABLE statements need jalrabexSA to exist. Running it twice fails, since the
		/// SQL has no existence check.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// Nothing here catches errors from the call, so any exception reaches the caller.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Builds one CREATE TABLE statement for jalrabexSA. Column names and lengths must stay in
		/// step with SADCSchema, which repeats them as constants.
		/// </summary>
		public static String CreateTableSQL()
		{
			String tableCreate;
			// Each column ends with ", " except the last, iConcurrency_id, and each constraint
			// clause begins with ", " instead; keep that pattern when adding or reordering
			// columns, or the statement will not parse.
			tableCreate = "CREATE TABLE jalrabexSA (";
			tableCreate += "[iSA_id] int NOT NULL, ";
			tableCreate += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			tableCreate += "[sSANum] nvarchar(20) NOT NULL, ";
			tableCreate += "[dtSADate] datetime NOT NULL, ";
			tableCreate += "[sAdjCode] nvarchar(10) NULL, ";
			tableCreate += "[sJobCode] nvarchar(20) NULL, ";
			tableCreate += "[sCostCode] nvarchar(20) NULL, ";
			tableCreate += "[sItemCodeOld] nvarchar(50) NULL, ";
			// numeric(18, 6) holds at most 12 digits before the point and 6 after, so
			// 123456789012.123456 fits but 1234567890123 does not; the other quantity, unit and
			// cost columns use the same type.
			tableCreate += "[nSAQtyOld] numeric(18, 6) NULL, ";
			tableCreate += "[nSAUnitOld] numeric(18, 6) NULL, ";
			tableCreate += "[nSACostOld] numeric(18, 6) NULL, ";
			tableCreate += "[sWarehouseCodeOld] nvarchar(10) NULL, ";
			tableCreate += "[sSALocationOld] nvarchar(10) NULL, ";
			tableCreate += "[sSALotOld] nvarchar(10) NULL, ";
			tableCreate += "[sItemCodeNew] nvarchar(50) NULL, ";
			tableCreate += "[nSAQtyNew] numeric(18, 6) NULL, ";
			tableCreate += "[nSAUnitNew] numeric(18, 6) NULL, ";
			tableCreate += "[nSACostNew] numeric(18, 6) NULL, ";
			tableCreate += "[sWarehouseCodeNew] nvarchar(10) NULL, ";
			tableCreate += "[sSALocationNew] nvarchar(10) NULL, ";
			tableCreate += "[sSALotNew] nvarchar(10) NULL, ";
			tableCreate += "[sSARemark] nvarchar(4000) NULL, ";
			tableCreate += "[sSAComment] nvarchar(4000) NULL, ";
			tableCreate += "[sSAChartIvyOld] nvarchar(20) NULL, ";
			tableCreate += "[sSAChartIvyNew] nvarchar(20) NULL, ";
			tableCreate += "[sSAChartAdj] nvarchar(20) NULL, ";
			// isSAOpen cannot be null but isSAVoid can, so code reading isSAVoid must handle a
			// null value.
			tableCreate += "[isSAOpen] bit NOT NULL, ";
			tableCreate += "[isSAVoid] bit NULL, ";
			tableCreate += "[sDocuTitle] nvarchar(50) NULL, ";
			tableCreate += "[sDocuRef1] nvarchar(50) NULL, ";
			tableCreate += "[sDocuRef2] nvarchar(50) NULL, ";
			tableCreate += "[sDocuRef3] nvarchar(50) NULL, ";
			tableCreate += "[sDocuRef4] nvarchar(50) NULL, ";
			tableCreate += "[sDocuRef5] nvarchar(50) NULL, ";
			// Together with dtSADate, this makes two dates every insert has to supply.
			tableCreate += "[dtPostDate] datetime NOT NULL, ";
			tableCreate += "[sInsert_id] nvarchar(50) NULL, ";
			tableCreate += "[dtInsert_dt] datetime NULL, ";
			tableCreate += "[sLastUpdate_id] nvarchar(50) NULL, ";
			tableCreate += "[dtLastUpdate_dt] datetime NULL, ";
			tableCreate += "[iConcurrency_id] smallint NULL ";
			// iSA_id has no IDENTITY, so the code that inserts a row has to supply a unique id
			// itself.
			tableCreate += ", CONSTRAINT PK_jalrabexSA PRIMARY KEY (";
			tableCreate += "iSA_id ";
			tableCreate += ") ";
			// The pair is unique, not sSANum alone: ("A001", "SA-1") and ("B002", "SA-1") can both
			// exist, but a second "SA-1" under "A001" is rejected.
			tableCreate += ", CONSTRAINT IX_jalrabexSA UNIQUE (";
			tableCreate += "sCompanyCode, ";
			tableCreate += "sSANum ";
			tableCreate += ") ";
			tableCreate += ")";
			return tableCreate;
		}

		public static void CreateForeignKey(SqlConnection cn)
		{
			// No transaction is opened here; if a statement throws partway through, the loop
			// stops, later keys are not sent, and keys already added stay in place.
			List<String> fKeys = CreateForeignKeySQL();

			foreach (string fKey in fKeys)
				VALNOLIAUtility.ExecuteNonQuery(fKey, cn);
		}

		public static List<String> CreateForeignKeySQL()
		{
			// The order in which items are added is the order in which CreateForeignKey runs them.
			List<String> fKeys = new List<String>();

			String foreignKeyCreate;
			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSA_jalrabexAdjustment FOREIGN KEY(";
			foreignKeyCreate += "sAdjCode ";
			foreignKeyCreate += ") REFERENCES jalrabexAdjustment (";
			foreignKeyCreate += "sAdjCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSA_jalrabexCompany FOREIGN KEY(";
			foreignKeyCreate += "sCompanyCode ";
			foreignKeyCreate += ") REFERENCES jalrabexCompany (";
			foreignKeyCreate += "sCompanyCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSA_jalrabexJob FOREIGN KEY(";
			foreignKeyCreate += "sJobCode ";
			foreignKeyCreate += ") REFERENCES jalrabexJob (";
			foreignKeyCreate += "sJobCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			// Three keys reference jalrabexChart.sChartCode, so each needs its own constraint
			// name; SQL Server rejects duplicate constraint names within a schema.
			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSAAdj_jalrabexChart FOREIGN KEY(";
			foreignKeyCreate += "sSAChartAdj ";
			foreignKeyCreate += ") REFERENCES jalrabexChart (";
			foreignKeyCreate += "sChartCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSAIvyNew_jalrabexChart FOREIGN KEY(";
			foreignKeyCreate += "sSAChartIvyNew ";
			foreignKeyCreate += ") REFERENCES jalrabexChart (";
			foreignKeyCreate += "sChartCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSAIvyOld_jalrabexChart FOREIGN KEY(";
			foreignKeyCreate += "sSAChartIvyOld ";
			foreignKeyCreate += ") REFERENCES jalrabexChart (";
			foreignKeyCreate += "sChartCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			// Because sCompanyCode is part of the key, the new item must exist under the row's own
			// company; an item that exists only under another company code fails the check.
			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSANew_jalrabexItemDtl FOREIGN KEY(";
			foreignKeyCreate += "sCompanyCode, ";
			foreignKeyCreate += "sItemCodeNew ";
			foreignKeyCreate += ") REFERENCES jalrabexItemDtl (";
			foreignKeyCreate += "sCompanyCode, ";
			foreignKeyCreate += "sItemCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			// Columns pair by position, so sSALocationNew maps to sLocationCode and
			// sWarehouseCodeNew maps to sWarehouseCode; that pair must be the primary key or a
			// unique key in jalrabexLocation.
			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSANew_jalrabexLocation FOREIGN KEY(";
			foreignKeyCreate += "sSALocationNew, ";
			foreignKeyCreate += "sWarehouseCodeNew ";
			foreignKeyCreate += ") REFERENCES jalrabexLocation (";
			foreignKeyCreate += "sLocationCode, ";
			foreignKeyCreate += "sWarehouseCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			// This warehouse link is separate from the location link above. A row with a warehouse
			// but no location is still checked against jalrabexWarehouse.
			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSANew_jalrabexWarehouse FOREIGN KEY(";
			foreignKeyCreate += "sWarehouseCodeNew ";
			foreignKeyCreate += ") REFERENCES jalrabexWarehouse (";
			foreignKeyCreate += "sWarehouseCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			// These three keys repeat the "New" set for the Old item, location and warehouse
			// columns.
			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSAOld_jalrabexItemDtl FOREIGN KEY(";
			foreignKeyCreate += "sCompanyCode, ";
			foreignKeyCreate += "sItemCodeOld ";
			foreignKeyCreate += ") REFERENCES jalrabexItemDtl (";
			foreignKeyCreate += "sCompanyCode, ";
			foreignKeyCreate += "sItemCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSAOld_jalrabexLocation FOREIGN KEY(";
			foreignKeyCreate += "sSALocationOld, ";
			foreignKeyCreate += "sWarehouseCodeOld ";
			foreignKeyCreate += ") REFERENCES jalrabexLocation (";
			foreignKeyCreate += "sLocationCode, ";
			foreignKeyCreate += "sWarehouseCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			foreignKeyCreate = "ALTER TABLE jalrabexSA ADD CONSTRAINT FK_jalrabexSAOld_jalrabexWarehouse FOREIGN KEY(";
			foreignKeyCreate += "sWarehouseCodeOld ";
			foreignKeyCreate += ") REFERENCES jalrabexWarehouse (";
			foreignKeyCreate += "sWarehouseCode ";
			foreignKeyCreate += ")";
			fKeys.Add(foreignKeyCreate);

			// A new list is built on each call, so a caller can change it without affecting later
			// calls.
			return fKeys;
		}
	}
}
