using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

namespace JALRABEX.BusinessLayer {
	/// <summary>
	/// GL adds the static table and foreign key scripts on top of GLDC. Its constructors only pass
	/// the connection through to the base class.
	/// </summary>
	public class GL : GLDC {
		//! Constructor
		/*!
		  The default constructor.
		*/
		public GL() : base() {
		}

		//! Overloaded constructor
		/*!
		  Overloaded constructor.
		  \param cn Database connection.
		*/
		public GL(SqlConnection cn) : base(cn) {
		}

		//! Method for table definition.
		/*!
		  Method to create the OCACGL table.
		  \param cn Database connection.
		*/
		public static void CreateTable(SqlConnection cn) {
			// CREATE TABLE raises an error if jalrabexGL already exists. Nothing here checks for
			// the table first, so calling this twice fails on the second call.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}
		//! Method for SQL script that creates the table.
		/*!
		  Method for SQL script that creates the table.
		  \return A string containing the SQL script to create the table.
		*/
		public static string CreateTableSQL() {
			string sCreateTableSQL;
			sCreateTableSQL = "CREATE TABLE jalrabexGL (";
			sCreateTableSQL += "[iGL_id] int NOT NULL, ";
			// The width is 4 characters. It has to match sCompanyCode in every referenced table,
			// since foreign key columns must share type and length.
			sCreateTableSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sCreateTableSQL += "[iGLGroup] int NOT NULL, ";
			// This column is nullable, unlike iGLGroup, so a row can be saved without a version.
			sCreateTableSQL += "[iGLVersion] int NULL, ";
			sCreateTableSQL += "[dtGLPostDate] datetime NOT NULL, ";
			sCreateTableSQL += "[dtGLDate] datetime NOT NULL, ";
			sCreateTableSQL += "[dtGLDueDate] datetime NULL, ";
			sCreateTableSQL += "[sChartCode] nvarchar(20) NOT NULL, ";
			// bit NOT NULL means every row has to state its side. 1 and 0 are the only values
			// accepted.
			sCreateTableSQL += "[isGLDebit] bit NOT NULL, ";
			sCreateTableSQL += "[isCurrentDocu] bit NULL, ";
			sCreateTableSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
			// numeric(18, 6) keeps 6 decimal places and 12 integer digits. For example, 1.234567
			// stores exactly, and anything at or above 10^12 overflows.
			sCreateTableSQL += "[nExchange] numeric(18, 6) NULL, ";
			// numeric(14, 2) holds at most 999,999,999,999.99. A value with more than two decimals
			// is rounded on insert. The same limits apply to the other money columns.
			sCreateTableSQL += "[nGLTAmt] numeric(14, 2) NOT NULL, ";
			sCreateTableSQL += "[nGLAAmt] numeric(14, 2) NOT NULL, ";
			// This amount is nullable while the two amounts above it are NOT NULL. An insert may
			// omit it.
			sCreateTableSQL += "[nGLLAmt] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[sBPCode] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sItemCode] nvarchar(50) NULL, ";
			sCreateTableSQL += "[sGLName] nvarchar(200) NULL, ";
			sCreateTableSQL += "[sGLDescription] nvarchar(1000) NULL, ";
			// This column is NOT NULL with a width of 2, so every row needs a document type code
			// of at most two characters.
			sCreateTableSQL += "[sDocuType] nvarchar(2) NOT NULL, ";
			sCreateTableSQL += "[sDONum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sIVNum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sRONum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sSINum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sRPNum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sPCNum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sCDNum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sJENum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sSANum] nvarchar(20) NULL, ";
			// This column has no foreign key, unlike the type-specific number columns above it.
			// Any value up to 20 characters is accepted.
			sCreateTableSQL += "[sDocuNum] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sDocuRef] nvarchar(50) NULL, ";
			// Quantity uses the same numeric(18, 6) scale as nExchange, which gives six decimal
			// places.
			sCreateTableSQL += "[nQty] numeric(18, 6) NULL, ";
			// Tax codes are global. The foreign key uses sTaxCode alone, with no company column.
			sCreateTableSQL += "[sTaxCode] nvarchar(10) NULL, ";
			sCreateTableSQL += "[nTaxTAmt] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[nTaxTTotal] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[nTaxAAmt] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[nTaxATotal] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[nTaxLAmt] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[nTaxLTotal] numeric(14, 2) NULL, ";
			sCreateTableSQL += "[sIAFName] nvarchar(50) NULL, ";
			sCreateTableSQL += "[sIAFUEN] nvarchar(50) NULL, ";
			sCreateTableSQL += "[dtIAFDate] datetime NULL, ";
			sCreateTableSQL += "[sIAFInvoice] nvarchar(50) NULL, ";
			sCreateTableSQL += "[sIAFPermit] nvarchar(50) NULL, ";
			sCreateTableSQL += "[sIAFDescription] nvarchar(50) NULL, ";
			sCreateTableSQL += "[sIAFSourceDocID] nvarchar(50) NULL, ";
			// This value is stored as text, not datetime. The database performs no date check on
			// it, and sorting follows string order.
			sCreateTableSQL += "[sF5Date] nvarchar(25) NULL, ";
			sCreateTableSQL += "[sJobCode] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sCostCode] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sEmployeeCode] nvarchar(20) NULL, ";
			// 4000 is the largest nvarchar length allowed before nvarchar(max).
			sCreateTableSQL += "[sGLRemark] nvarchar(4000) NULL, ";
			sCreateTableSQL += "[sGLRef_1] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_2] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_3] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_4] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_5] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_6] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_7] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_8] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_9] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLRef_10] nvarchar(100) NULL, ";
			sCreateTableSQL += "[sGLYERef] nvarchar(20) NULL, ";
			sCreateTableSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sCreateTableSQL += "[dtInsert_dt] datetime NULL, ";
			sCreateTableSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sCreateTableSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// This is the last column, so it has no trailing comma. The constraint clause that
			// follows starts with its own comma. Keep that pairing when appending columns.
			sCreateTableSQL += "[iConcurrency_id] smallint NULL "; 
			// The primary key is iGL_id alone, not paired with sCompanyCode. Ids must therefore be
			// unique across every company in the table. The column is a plain int with no
			// IDENTITY, so the caller has to supply each id.
			sCreateTableSQL += ", CONSTRAINT PK_jalrabexGL PRIMARY KEY (";
			sCreateTableSQL += "iGL_id " ;
			sCreateTableSQL += ") ";
			sCreateTableSQL += ")";
			return sCreateTableSQL;
		}
		/// <summary>
		/// Statements run one at a time in list order, and this method opens no transaction. If one
		/// ALTER fails, the constraints added before it stay in place and the ones after it are
		/// never attempted. Run this only after CreateTable and after every referenced table has
		/// been created.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn) {
			List<string> objSQL = CreateForeignKeySQL();
			foreach (string sSQL in objSQL) {
				VALNOLIAUtility.ExecuteNonQuery(sSQL, cn);
			}
		}
		/// <summary>
		/// Each document key is composite: sCompanyCode plus the document number. Every referenced
		/// table must have a primary key or unique constraint on exactly that column pair, with
		/// matching types, or SQL Server rejects the ALTER. The number columns are nullable. SQL
		/// Server does not check a composite foreign key when any of its columns is NULL, so a row
		/// with no delivery order, invoice or other document still inserts.
		/// </summary>
		public static List<string> CreateForeignKeySQL() {
			List<string> objSQL = new List<string>();
			string sSQL;
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexCD FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sCDNum ";
			sSQL += ") REFERENCES jalrabexCD (";
			sSQL += "sCompanyCode, ";
			sSQL += "sCDNum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			// The chart reference uses sChartCode alone, so chart codes are shared across
			// companies rather than scoped to one. The currency, job and tax references below
			// follow the same single-column pattern.
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexChart FOREIGN KEY(";
			sSQL += "sChartCode ";
			sSQL += ") REFERENCES jalrabexChart (";
			sSQL += "sChartCode ";
			sSQL += ")";
			objSQL.Add(sSQL);
			// This single-column company reference sits alongside the composite document keys.
			// sCompanyCode must exist in jalrabexCompany even for rows with no source document.
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexCompany FOREIGN KEY(";
			sSQL += "sCompanyCode ";
			sSQL += ") REFERENCES jalrabexCompany (";
			sSQL += "sCompanyCode ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexCurrency FOREIGN KEY(";
			sSQL += "sCurrencyCode ";
			sSQL += ") REFERENCES jalrabexCurrency (";
			sSQL += "sCurrencyCode ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexDO FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sDONum ";
			sSQL += ") REFERENCES jalrabexDO (";
			sSQL += "sCompanyCode, ";
			sSQL += "sDONum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			// The item reference is company-scoped, unlike the tax and job references. The same
			// item code can exist separately under each company.
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexItemDtl FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sItemCode ";
			sSQL += ") REFERENCES jalrabexItemDtl (";
			sSQL += "sCompanyCode, ";
			sSQL += "sItemCode ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexIV FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sIVNum ";
			sSQL += ") REFERENCES jalrabexIV (";
			sSQL += "sCompanyCode, ";
			sSQL += "sIVNum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexJE FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sJENum ";
			sSQL += ") REFERENCES jalrabexJE (";
			sSQL += "sCompanyCode, ";
			sSQL += "sJENum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexJob FOREIGN KEY(";
			sSQL += "sJobCode ";
			sSQL += ") REFERENCES jalrabexJob (";
			sSQL += "sJobCode ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexPC FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sPCNum ";
			sSQL += ") REFERENCES jalrabexPC (";
			sSQL += "sCompanyCode, ";
			sSQL += "sPCNum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexRO FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sRONum ";
			sSQL += ") REFERENCES jalrabexRO (";
			sSQL += "sCompanyCode, ";
			sSQL += "sRONum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexRP FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sRPNum ";
			sSQL += ") REFERENCES jalrabexRP (";
			sSQL += "sCompanyCode, ";
			sSQL += "sRPNum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexSA FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sSANum ";
			sSQL += ") REFERENCES jalrabexSA (";
			sSQL += "sCompanyCode, ";
			sSQL += "sSANum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexSI FOREIGN KEY(";
			sSQL += "sCompanyCode, ";
			sSQL += "sSINum ";
			sSQL += ") REFERENCES jalrabexSI (";
			sSQL += "sCompanyCode, ";
			sSQL += "sSINum ";
			sSQL += ")";
			objSQL.Add(sSQL);
			// Tax is the last constraint in the list. If an earlier statement fails,
			// CreateForeignKey stops before reaching this one.
			sSQL = "ALTER TABLE jalrabexGL ADD CONSTRAINT FK_jalrabexGL_jalrabexTax FOREIGN KEY(";
			sSQL += "sTaxCode ";
			sSQL += ") REFERENCES jalrabexTax (";
			sSQL += "sTaxCode ";
			sSQL += ")";
			objSQL.Add(sSQL);

			return objSQL;
		}
	}
	
	/// <summary>
	/// The column names and lengths here duplicate CreateTableSQL by hand. Change both together, or
	/// validation built on these values will disagree with the table.
	/// </summary>
	public class GLDCSchema {
	#region Static (Shared) Schema
		//! Column schema for iGL_id
		public static string iGL_id { get { return "iGL_id"; } }
		//! Column schema for sCompanyCode
		public static string sCompanyCode { get { return "sCompanyCode"; } }
		//! Column schema for iGLGroup
		public static string iGLGroup { get { return "iGLGroup"; } }
		//! Column schema for iGLVersion
		public static string iGLVersion { get { return "iGLVersion"; } }
		//! Column schema for dtGLPostDate
		public static string dtGLPostDate { get { return "dtGLPostDate"; } }
		//! Column schema for dtGLDate
		public static string dtGLDate { get { return "dtGLDate"; } }
		//! Column schema for dtGLDueDate
		public static string dtGLDueDate { get { return "dtGLDueDate"; } }
		//! Column schema for sChartCode
		public static string sChartCode { get { return "sChartCode"; } }
		//! Column schema for isGLDebit
		public static string isGLDebit { get { return "isGLDebit"; } }
		//! Column schema for isCurrentDocu
		public static string isCurrentDocu { get { return "isCurrentDocu"; } }
		//! Column schema for sCurrencyCode
		public static string sCurrencyCode { get { return "sCurrencyCode"; } }
		//! Column schema for nExchange
		public static string nExchange { get { return "nExchange"; } }
		//! Column schema for nGLTAmt
		public static string nGLTAmt { get { return "nGLTAmt"; } }
		//! Column schema for nGLAAmt
		public static string nGLAAmt { get { return "nGLAAmt"; } }
		//! Column schema for nGLLAmt
		public static string nGLLAmt { get { return "nGLLAmt"; } }
		//! Column schema for sBPCode
		public static string sBPCode { get { return "sBPCode"; } }
		//! Column schema for sItemCode
		public static string sItemCode { get { return "sItemCode"; } }
		//! Column schema for sGLName
		public static string sGLName { get { return "sGLName"; } }
		//! Column schema for sGLDescription
		public static string sGLDescription { get { return "sGLDescription"; } }
		//! Column schema for sDocuType
		public static string sDocuType { get { return "sDocuType"; } }
		//! Column schema for sDONum
		public static string sDONum { get { return "sDONum"; } }
		//! Column schema for sIVNum
		public static string sIVNum { get { return "sIVNum"; } }
		//! Column schema for sRONum
		public static string sRONum { get { return "sRONum"; } }
		//! Column schema for sSINum
		public static string sSINum { get { return "sSINum"; } }
		//! Column schema for sRPNum
		public static string sRPNum { get { return "sRPNum"; } }
		//! Column schema for sPCNum
		public static string sPCNum { get { return "sPCNum"; } }
		//! Column schema for sCDNum
		public static string sCDNum { get { return "sCDNum"; } }
		//! Column schema for sJENum
		public static string sJENum { get { return "sJENum"; } }
		//! Column schema for sSANum
		public static string sSANum { get { return "sSANum"; } }
		//! Column schema for sDocuNum
		public static string sDocuNum { get { return "sDocuNum"; } }
		//! Column schema for sDocuRef
		public static string sDocuRef { get { return "sDocuRef"; } }
		//! Column schema for nQty
		public static string nQty { get { return "nQty"; } }
		//! Column schema for sTaxCode
		public static string sTaxCode { get { return "sTaxCode"; } }
		//! Column schema for nTaxTAmt
		public static string nTaxTAmt { get { return "nTaxTAmt"; } }
		//! Column schema for nTaxTTotal
		public static string nTaxTTotal { get { return "nTaxTTotal"; } }
		//! Column schema for nTaxAAmt
		public static string nTaxAAmt { get { return "nTaxAAmt"; } }
		//! Column schema for nTaxATotal
		public static string nTaxATotal { get { return "nTaxATotal"; } }
		//! Column schema for nTaxLAmt
		public static string nTaxLAmt { get { return "nTaxLAmt"; } }
		//! Column schema for nTaxLTotal
		public static string nTaxLTotal { get { return "nTaxLTotal"; } }
		//! Column schema for sIAFName
		public static string sIAFName { get { return "sIAFName"; } }
		//! Column schema for sIAFUEN
		public static string sIAFUEN { get { return "sIAFUEN"; } }
		//! Column schema for dtIAFDate
		public static string dtIAFDate { get { return "dtIAFDate"; } }
		//! Column schema for sIAFInvoice
		public static string sIAFInvoice { get { return "sIAFInvoice"; } }
		//! Column schema for sIAFPermit
		public static string sIAFPermit { get { return "sIAFPermit"; } }
		//! Column schema for sIAFDescription
		public static string sIAFDescription { get { return "sIAFDescription"; } }
		//! Column schema for sIAFSourceDocID
		public static string sIAFSourceDocID { get { return "sIAFSourceDocID"; } }
		//! Column schema for sF5Date
		public static string sF5Date { get { return "sF5Date"; } }
		//! Column schema for sJobCode
		public static string sJobCode { get { return "sJobCode"; } }
		//! Column schema for sCostCode
		public static string sCostCode { get { return "sCostCode"; } }
		//! Column schema for sEmployeeCode
		public static string sEmployeeCode { get { return "sEmployeeCode"; } }
		//! Column schema for sGLRemark
		public static string sGLRemark { get { return "sGLRemark"; } }
		//! Column schema for sGLRef_1
		public static string sGLRef_1 { get { return "sGLRef_1"; } }
		//! Column schema for sGLRef_2
		public static string sGLRef_2 { get { return "sGLRef_2"; } }
		//! Column schema for sGLRef_3
		public static string sGLRef_3 { get { return "sGLRef_3"; } }
		//! Column schema for sGLRef_4
		public static string sGLRef_4 { get { return "sGLRef_4"; } }
		//! Column schema for sGLRef_5
		public static string sGLRef_5 { get { return "sGLRef_5"; } }
		//! Column schema for sGLRef_6
		public static string sGLRef_6 { get { return "sGLRef_6"; } }
		//! Column schema for sGLRef_7
		public static string sGLRef_7 { get { return "sGLRef_7"; } }
		//! Column schema for sGLRef_8
		public static string sGLRef_8 { get { return "sGLRef_8"; } }
		//! Column schema for sGLRef_9
		public static string sGLRef_9 { get { return "sGLRef_9"; } }
		//! Column schema for sGLRef_10
		public static string sGLRef_10 { get { return "sGLRef_10"; } }
		//! Column schema for sGLYERef
		public static string sGLYERef { get { return "sGLYERef"; } }
		//! Column schema for sInsert_id
		public static string sInsert_id { get { return "sInsert_id"; } }
		//! Column schema for dtInsert_dt
		public static string dtInsert_dt { get { return "dtInsert_dt"; } }
		//! Column schema for sLastUpdate_id
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } }
		//! Column schema for dtLastUpdate_dt
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } }
		//! Column schema for iConcurrency_id
		public static string iConcurrency_id { get { return "iConcurrency_id"; } }
		
		/* implementation for the constant type properties */
		//! Maximum length of iGL_id
		public static int iGL_idMaxLength { get { return 0; } }
		//! Maximum length of sCompanyCode
		public static int sCompanyCodeMaxLength { get { return 4; } }
		//! Maximum length of iGLGroup
		public static int iGLGroupMaxLength { get { return 0; } }
		//! Maximum length of iGLVersion
		public static int iGLVersionMaxLength { get { return 0; } }
		//! Maximum length of dtGLPostDate
		public static int dtGLPostDateMaxLength { get { return 0; } }
		//! Maximum length of dtGLDate
		public static int dtGLDateMaxLength { get { return 0; } }
		//! Maximum length of dtGLDueDate
		public static int dtGLDueDateMaxLength { get { return 0; } }
		//! Maximum length of sChartCode
		public static int sChartCodeMaxLength { get { return 20; } }
		//! Maximum length of isGLDebit
		public static int isGLDebitMaxLength { get { return 0; } }
		//! Maximum length of isCurrentDocu
		public static int isCurrentDocuMaxLength { get { return 0; } }
		//! Maximum length of sCurrencyCode
		public static int sCurrencyCodeMaxLength { get { return 3; } }
		//! Maximum length of nExchange
		public static int nExchangeMaxLength { get { return 0; } }
		//! Maximum length of nGLTAmt
		public static int nGLTAmtMaxLength { get { return 0; } }
		//! Maximum length of nGLAAmt
		public static int nGLAAmtMaxLength { get { return 0; } }
		//! Maximum length of nGLLAmt
		public static int nGLLAmtMaxLength { get { return 0; } }
		//! Maximum length of sBPCode
		public static int sBPCodeMaxLength { get { return 20; } }
		//! Maximum length of sItemCode
		public static int sItemCodeMaxLength { get { return 50; } }
		//! Maximum length of sGLName
		public static int sGLNameMaxLength { get { return 200; } }
		//! Maximum length of sGLDescription
		public static int sGLDescriptionMaxLength { get { return 1000; } }
		//! Maximum length of sDocuType
		public static int sDocuTypeMaxLength { get { return 2; } }
		//! Maximum length of sDONum
		public static int sDONumMaxLength { get { return 20; } }
		//! Maximum length of sIVNum
		public static int sIVNumMaxLength { get { return 20; } }
		//! Maximum length of sRONum
		public static int sRONumMaxLength { get { return 20; } }
		//! Maximum length of sSINum
		public static int sSINumMaxLength { get { return 20; } }
		//! Maximum length of sRPNum
		public static int sRPNumMaxLength { get { return 20; } }
		//! Maximum length of sPCNum
		public static int sPCNumMaxLength { get { return 20; } }
		//! Maximum length of sCDNum
		public static int sCDNumMaxLength { get { return 20; } }
		//! Maximum length of sJENum
		public static int sJENumMaxLength { get { return 20; } }
		//! Maximum length of sSANum
		public static int sSANumMaxLength { get { return 20; } }
		//! Maximum length of sDocuNum
		public static int sDocuNumMaxLength { get { return 20; } }
		//! Maximum length of sDocuRef
		public static int sDocuRefMaxLength { get { return 50; } }
		//! Maximum length of nQty
		public static int nQtyMaxLength { get { return 0; } }
		//! Maximum length of sTaxCode
		public static int sTaxCodeMaxLength { get { return 10; } }
		//! Maximum length of nTaxTAmt
		public static int nTaxTAmtMaxLength { get { return 0; } }
		//! Maximum length of nTaxTTotal
		public static int nTaxTTotalMaxLength { get { return 0; } }
		//! Maximum length of nTaxAAmt
		public static int nTaxAAmtMaxLength { get { return 0; } }
		//! Maximum length of nTaxATotal
		public static int nTaxATotalMaxLength { get { return 0; } }
		//! Maximum length of nTaxLAmt
		public static int nTaxLAmtMaxLength { get { return 0; } }
		//! Maximum length of nTaxLTotal
		public static int nTaxLTotalMaxLength { get { return 0; } }
		//! Maximum length of sIAFName
		public static int sIAFNameMaxLength { get { return 50; } }
		//! Maximum length of sIAFUEN
		public static int sIAFUENMaxLength { get { return 50; } }
		//! Maximum length of dtIAFDate
		public static int dtIAFDateMaxLength { get { return 0; } }
		//! Maximum length of sIAFInvoice
		public static int sIAFInvoiceMaxLength { get { return 50; } }
		//! Maximum length of sIAFPermit
		public static int sIAFPermitMaxLength { get { return 50; } }
		//! Maximum length of sIAFDescription
		public static int sIAFDescriptionMaxLength { get { return 50; } }
		//! Maximum length of sIAFSourceDocID
		public static int sIAFSourceDocIDMaxLength { get { return 50; } }
		//! Maximum length of sF5Date
		public static int sF5DateMaxLength { get { return 25; } }
		//! Maximum length of sJobCode
		public static int sJobCodeMaxLength { get { return 20; } }
		//! Maximum length of sCostCode
		public static int sCostCodeMaxLength { get { return 20; } }
		//! Maximum length of sEmployeeCode
		public static int sEmployeeCodeMaxLength { get { return 20; } }
		//! Maximum length of sGLRemark
		public static int sGLRemarkMaxLength { get { return 4000; } }
		//! Maximum length of sGLRef_1
		public static int sGLRef_1MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_2
		public static int sGLRef_2MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_3
		public static int sGLRef_3MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_4
		public static int sGLRef_4MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_5
		public static int sGLRef_5MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_6
		public static int sGLRef_6MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_7
		public static int sGLRef_7MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_8
		public static int sGLRef_8MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_9
		public static int sGLRef_9MaxLength { get { return 100; } }
		//! Maximum length of sGLRef_10
		public static int sGLRef_10MaxLength { get { return 100; } }
		//! Maximum length of sGLYERef
		public static int sGLYERefMaxLength { get { return 20; } }
		//! Maximum length of sInsert_id
		public static int sInsert_idMaxLength { get { return 50; } }
		//! Maximum length of dtInsert_dt
		public static int dtInsert_dtMaxLength { get { return 0; } }
		//! Maximum length of sLastUpdate_id
		public static int sLastUpdate_idMaxLength { get { return 50; } }
		//! Maximum length of dtLastUpdate_dt
		public static int dtLastUpdate_dtMaxLength { get { return 0; } }
		//! Maximum length of iConcurrency_id
		public static int iConcurrency_idMaxLength { get { return 0; } }
		
	#endregion
	}
}
