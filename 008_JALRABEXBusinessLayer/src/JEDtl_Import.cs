/*
 * Builds and runs the SQL Server DDL for the jalrabexJEDtl_Import table, and exposes that table's
 * column names and character limits as static properties. JEDtl_Import.CreateTable builds the
 * CREATE TABLE text with CreateTableSQL and sends it through VALNOLIAUtility.ExecuteNonQuery on a
 * connection the caller supplies. CreateForeignKey runs each statement from CreateForeignKeySQL in
 * the same way. JEDtl_ImportDCSchema lets callers refer to columns without literal strings and
 * check lengths against the nvarchar sizes in the DDL.
 */
namespace JALRABEX.BusinessLayer {
		using System.Data.SqlClient;
		using System.Collections.Generic;
		using System.Data.SqlTypes;

	
	
		public class JEDtl_Import: JEDtl_ImportDC{
			public JEDtl_Import(){
			}


			/// <summary>
			/// Hands the caller's connection to the JEDtl_ImportDC constructor; neither constructor
			/// does anything else.
			/// </summary>
			public JEDtl_Import(SqlConnection cn):base(cn){
			}



			/// <summary>
			/// The caller owns the connection. CREATE TABLE has no existence check, so SQL Server
			/// rejects a second run against a database that already has this table.
			/// </summary>
			public static void CreateTable(SqlConnection cn) {
				VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
			}


			public static string CreateTableSQL() {
				string _sql;
				// Each column fragment ends with ", " except the last one, because the constraint
				// clause below supplies its own leading comma. A column added after
				// iConcurrency_id must move that comma.
				_sql = "CREATE TABLE jalrabexJEDtl_Import (";
					_sql += "[iJEDtl_id] int NOT NULL, ";
					_sql += "[sCompanyCode] nvarchar(4) NOT NULL, ";
					_sql += "[sJENum] nvarchar(20) NOT NULL, ";
					_sql += "[sChartCode] nvarchar(20) NOT NULL, ";
					_sql += "[sBPCode] nvarchar(20) NULL, ";
					_sql += "[sDocuType] nvarchar(2) NULL, ";
					_sql += "[sDocuNum] nvarchar(20) NULL, ";
					_sql += "[isDebit] bit NOT NULL, ";
					_sql += "[sJERef] nvarchar(20) NULL, ";
					_sql += "[sJEDescription] nvarchar(4000) NULL, ";
					// numeric(14, 2) holds 12 digits before the point and 2 after, so the largest
					// amount is 999999999999.99.
					_sql += "[nJEDtlTAmt] numeric(14, 2) NOT NULL, ";
					_sql += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
					// numeric(18, 6) keeps 12 integer digits and 6 decimals, so a rate such as
					// 1.234567 is stored exactly.
					_sql += "[nJEDtlExchange] numeric(18, 6) NOT NULL, ";
					_sql += "[nJEDtlAAmt] numeric(14, 2) NULL, ";
					_sql += "[sTaxCode] nvarchar(10) NULL, ";
					_sql += "[sJobCode] nvarchar(20) NULL, ";
					_sql += "[sCostCode] nvarchar(20) NULL, ";
					_sql += "[nJEDtlLAmt] numeric(14, 2) NOT NULL, ";
					_sql += "[nTaxTAmt] numeric(14, 2) NULL, ";
					_sql += "[nTaxAAmt] numeric(14, 2) NULL, ";
					_sql += "[nTaxLAmt] numeric(14, 2) NULL, ";
					_sql += "[sInsert_id] nvarchar(50) NULL, ";
					_sql += "[dtInsert_dt] datetime NULL, ";
					_sql += "[sLastUpdate_id] nvarchar(50) NULL, ";
					_sql += "[dtLastUpdate_dt] datetime NULL, ";
					_sql += "[iConcurrency_id] smallint NULL ";
				// The key is iJEDtl_id alone and has no IDENTITY, so every inserted row must carry
				// its own id, and a repeated id is rejected.
				_sql += ", CONSTRAINT PK_jalrabexJEDtl_Import PRIMARY KEY (";
							_sql += "iJEDtl_id ";
							_sql += ") ";
						_sql += ")";
				return _sql;
			}


			public static void CreateForeignKey(SqlConnection cn) {
				List<string> _sqlList;
				_sqlList = CreateForeignKeySQL();
				// Statements run in list order on the same connection. An empty list runs nothing.
				foreach (string _sql in _sqlList) {
					VALNOLIAUtility.ExecuteNonQuery(_sql, cn);
				}
			}

			/// <summary>
			/// Returns a new empty list on each call, so CreateForeignKey currently issues no
			/// statements.
			/// </summary>
			public static List<string> CreateForeignKeySQL() {
				return new List<string>();
			}
		}

	
		/// <summary>
		/// Each property returns the column name spelled exactly as in CreateTableSQL. Renaming a
		/// column means changing both places.
		/// </summary>
		public class JEDtl_ImportDCSchema {

		#region Properties
			public static string iJEDtl_id {
				get { return "iJEDtl_id"; }
			}	
			public static string sCompanyCode {
				get { return "sCompanyCode"; }
			}	
			public static string sJENum {
				get { return "sJENum"; }
			}	
			public static string sChartCode {
				get { return "sChartCode"; }
			}	
			public static string sBPCode {
				get { return "sBPCode"; }
			}	
			public static string sDocuType {
				get { return "sDocuType"; }
			}	
			public static string sDocuNum {
				get { return "sDocuNum"; }
			}	
			public static string isDebit {
				get { return "isDebit"; }
			}	
			public static string sJERef {
				get { return "sJERef"; }
			}	
			public static string sJEDescription {
				get { return "sJEDescription"; }
			}	
			public static string nJEDtlTAmt {
				get { return "nJEDtlTAmt"; }
			}	
			public static string sCurrencyCode {
				get { return "sCurrencyCode"; }
			}	
			public static string nJEDtlExchange {
				get { return "nJEDtlExchange"; }
			}	
			public static string nJEDtlAAmt {
				get { return "nJEDtlAAmt"; }
			}	
			public static string sTaxCode {
				get { return "sTaxCode"; }
			}	
			public static string sJobCode {
				get { return "sJobCode"; }
			}	
			public static string sCostCode {
				get { return "sCostCode"; }
			}	
			public static string nJEDtlLAmt {
				get { return "nJEDtlLAmt"; }
			}	
			public static string nTaxTAmt {
				get { return "nTaxTAmt"; }
			}	
			public static string nTaxAAmt {
				get { return "nTaxAAmt"; }
			}	
			public static string nTaxLAmt {
				get { return "nTaxLAmt"; }
			}	
			public static string sInsert_id {
				get { return "sInsert_id"; }
			}	
			public static string dtInsert_dt {
				get { return "dtInsert_dt"; }
			}	
			public static string sLastUpdate_id {
				get { return "sLastUpdate_id"; }
			}	
			public static string dtLastUpdate_dt {
				get { return "dtLastUpdate_dt"; }
			}	
			public static string iConcurrency_id {
				get { return "iConcurrency_id"; }
			}	
		#endregion

		#region Maximum Lengths

		/// <summary>
		/// nvarchar columns return their declared character count. The int, bit, numeric, datetime
		/// and smallint columns return 0, meaning no character limit applies.
		/// </summary>
		public static int iJEDtl_idMaxLength  {
			get { return 0; }
		}

		/// <summary>
		/// Matches nvarchar(4), so a five-character company code would exceed the column.
		/// </summary>
		public static int sCompanyCodeMaxLength  {
			get { return 4; }
		}

		public static int sJENumMaxLength  {
			get { return 20; }
		}

		public static int sChartCodeMaxLength  {
			get { return 20; }
		}

		public static int sBPCodeMaxLength  {
			get { return 20; }
		}

		public static int sDocuTypeMaxLength  {
			get { return 2; }
		}

		public static int sDocuNumMaxLength  {
			get { return 20; }
		}

		public static int isDebitMaxLength  {
			get { return 0; }
		}

		public static int sJERefMaxLength  {
			get { return 20; }
		}

		/// <summary>
		/// Matches nvarchar(4000), the largest fixed nvarchar size SQL Server allows.
		/// </summary>
		public static int sJEDescriptionMaxLength  {
			get { return 4000; }
		}

		public static int nJEDtlTAmtMaxLength  {
			get { return 0; }
		}

		public static int sCurrencyCodeMaxLength  {
			get { return 3; }
		}

		public static int nJEDtlExchangeMaxLength  {
			get { return 0; }
		}

		public static int nJEDtlAAmtMaxLength  {
			get { return 0; }
		}

		public static int sTaxCodeMaxLength  {
			get { return 10; }
		}

		public static int sJobCodeMaxLength  {
			get { return 20; }
		}

		public static int sCostCodeMaxLength  {
			get { return 20; }
		}

		public static int nJEDtlLAmtMaxLength  {
			get { return 0; }
		}

		public static int nTaxTAmtMaxLength  {
			get { return 0; }
		}

		public static int nTaxAAmtMaxLength  {
			get { return 0; }
		}

		public static int nTaxLAmtMaxLength  {
			get { return 0; }
		}

		public static int sInsert_idMaxLength  {
			get { return 50; }
		}

		public static int dtInsert_dtMaxLength  {
			get { return 0; }
		}

		public static int sLastUpdate_idMaxLength  {
			get { return 50; }
		}

		public static int dtLastUpdate_dtMaxLength  {
			get { return 0; }
		}

		public static int iConcurrency_idMaxLength  {
			get { return 0; }
		}


		#endregion

		
		}
}
