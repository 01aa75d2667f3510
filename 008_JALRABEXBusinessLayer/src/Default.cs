/*
 * Builds and runs the SQL Server statements that create the jalrabexDefault table, which holds at
 * most one row of settings per company code. CreateTable sends the single CREATE TABLE text from
 * CreateTableSQL through VALNOLIAUtility.ExecuteNonQuery, and CreateForeignKey sends each ALTER
 * TABLE statement from CreateForeignKeySQL the same way. The table is created first, and its link
 * to jalrabexCompany is added afterwards. Most columns come in repeated groups keyed by a two- or
 * three-letter prefix (QO, DO, PI, IV, and so on), each with a remark, flags, reference lines, a
 * layout code and free-text properties. The two constructors only pass the connection, or nothing,
 * on to DefaultDC.
 */
using System;
using System.Data.SqlClient;



namespace JALRABEX.BusinessLayer
	{


	/// <summary>
	/// Default Data Class
	/// </summary>
	/// <remarks>
	/// <para>Version 10.0.0.0</para>
	/// </remarks>
	public class Default : DefaultDC
		{
		#region Constructor


		/// <summary>
		/// Blank Constructor
		/// </summary>
		public Default()
			{
			} //end sub new


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cn">database connection</param>
		public Default(SqlConnection cn) : base(cn)
			{
			} //end sub new
    #endregion



    #region Database Specific Methods
				/// <summary>
				/// Create jalrabexDefault table
				/// </summary>
				/// <param name="cn">database connection</param>
				public static void CreateTable(SqlConnection cn)
    {
					// Runs only the CREATE TABLE statement, so the table is created without its
					// link to jalrabexCompany. Call CreateForeignKey afterwards, once
					// jalrabexCompany exists; creating both tables first lets them be built in any
					// order. SQL Server rejects the statement if jalrabexDefault already exists,
					// so this is meant for a database that does not have the table yet.
					VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
} //end sub CreateTable
    


    

				/// <summary>
				/// Create jalrabexDefault table statement
				/// </summary>
				/// <returns>sql statement</returns>
				public static string CreateTableSQL()
    {
					// The statement is built by appending one fixed column definition per line,
					// each ending in ", " so the next piece can follow directly. No caller value
					// is inserted anywhere, so the text is the same on every call.
					string tSQL = "CREATE TABLE jalrabexDefault (";
                     	// The table's primary key is built on this column further down. It has no
                     	// IDENTITY, so whatever inserts rows must supply a distinct value itself.
                     	tSQL = tSQL + "[iDefault_id] int NOT NULL, ";
                    	// This column is NOT NULL, holds at most 4 characters, and is made UNIQUE
                    	// at the end of the statement. A second row with the same company code is
                    	// rejected, and a 5-character code does not fit.
                    	tSQL = tSQL + "[sCompanyCode] nvarchar(4) NOT NULL, ";
                    	// 4000 is the largest fixed nvarchar length SQL Server allows, so the
                    	// remark is capped there rather than stored as ntext.
                    	tSQL = tSQL + "[sQORemark] nvarchar(4000) NULL, ";
                    	// A nullable bit column has three states: 1, 0 and NULL. Code that reads
                    	// these flags must treat NULL as a separate case from false.
                    	tSQL = tSQL + "[isQOContract] bit NULL, ";
                    	tSQL = tSQL + "[isQOApproved] bit NULL, ";
                    	tSQL = tSQL + "[isQOClose] bit NULL, ";
                    	tSQL = tSQL + "[isQOInvoice] bit NULL, ";
                    	tSQL = tSQL + "[isQOCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isQOPrintLH] bit NULL, ";
                    	// Ref and Subject are 50 and 100 characters. Values must fit these limits
                    	// or SQL Server rejects the write.
                    	tSQL = tSQL + "[sQORef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sQOSubject] nvarchar(100) NULL, ";
                    	// Each group has a document title plus five numbered reference lines of 50
                    	// characters each. These columns repeat with the same sizes in every group
                    	// down to the PC group.
                    	tSQL = tSQL + "[sQODocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sQODocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sQODocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sQODocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sQODocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sQODocuRef5] nvarchar(50) NULL, ";
                    	// Layout codes are at most 10 characters in every group that has one.
                    	tSQL = tSQL + "[sQOLayoutCode] nvarchar(10) NULL, ";
                    	// ntext has no practical length cap, but it cannot be compared with = or
                    	// used in ORDER BY or GROUP BY. Queries that filter on these properties
                    	// columns must convert them first.
                    	tSQL = tSQL + "[sQODocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sQOOtherProperties] ntext NULL, ";
                    	// The DO group has the same shape as QO, minus the Contract, Approved,
                    	// Close and Invoice flags. Only the QO and PO groups carry those four
                    	// flags.
                    	tSQL = tSQL + "[sDORemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isDOCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isDOPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sDORef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDOSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sDODocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDODocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDODocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDODocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDODocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDODocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDOLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sDODocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sDOOtherProperties] ntext NULL, ";
                    	// The PI group repeats the DO layout column for column under its own
                    	// prefix.
                    	tSQL = tSQL + "[sPIRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isPICheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isPIPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sPIRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPISubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sPIDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPIDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPIDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPIDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPIDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPIDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPILayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sPIDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sPIOtherProperties] ntext NULL, ";
                    	// The IV group follows the same layout, but two extra columns, isIVCash
                    	// and sIVMode, sit between its layout code and its properties.
                    	tSQL = tSQL + "[sIVRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isIVCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isIVPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sIVRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sIVDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sIVLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[isIVCash] bit NULL, ";
                    	tSQL = tSQL + "[sIVMode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sIVDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sIVOtherProperties] ntext NULL, ";
                    	// The DN and CN groups that follow also have exactly the DO layout.
                    	tSQL = tSQL + "[sDNRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isDNCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isDNPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sDNRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sDNDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sDNLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sDNDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sDNOtherProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sCNRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isCNCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isCNPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sCNRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sCNDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sCNLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sCNDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sCNOtherProperties] ntext NULL, ";
                    	// The RV group has no Ref or Subject column. It has sRVMode (10
                    	// characters) in their place, ahead of the document title.
                    	tSQL = tSQL + "[sRVRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isRVCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isRVPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sRVMode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sRVDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRVDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRVDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRVDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRVDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRVDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRVLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sRVDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sRVOtherProperties] ntext NULL, ";
                    	// The PO group mirrors QO exactly, including the four status flags, so a
                    	// change to one of these two groups usually needs the same change in the
                    	// other.
                    	tSQL = tSQL + "[sPORemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isPOContract] bit NULL, ";
                    	tSQL = tSQL + "[isPOApproved] bit NULL, ";
                    	tSQL = tSQL + "[isPOClose] bit NULL, ";
                    	tSQL = tSQL + "[isPOInvoice] bit NULL, ";
                    	tSQL = tSQL + "[isPOCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isPOPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sPORef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPOSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sPODocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPODocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPODocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPODocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPODocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPODocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPOLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sPODocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sPOOtherProperties] ntext NULL, ";
                    	// RO, SI, SD and SC, which follow, each repeat the DO layout under their
                    	// own prefix.
                    	tSQL = tSQL + "[sRORemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isROCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isROPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sRORef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sROSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sRODocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRODocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRODocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRODocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRODocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sRODocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sROLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sRODocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sROOtherProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSIRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isSICheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isSIPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sSIRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSISubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sSIDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSIDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSIDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSIDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSIDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSIDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSILayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sSIDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSIOtherProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSDRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isSDCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isSDPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sSDRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sSDDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSDLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sSDDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSDOtherProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSCRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isSCCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isSCPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sSCRef] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCSubject] nvarchar(100) NULL, ";
                    	tSQL = tSQL + "[sSCDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sSCLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sSCDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSCOtherProperties] ntext NULL, ";
                    	// The PV group has no Ref or Subject column. It has a Mode column and
                    	// three extra flags (isPVAC, isPVBearer, isPVRemark) ahead of the usual
                    	// check-ref and print flags.
                    	tSQL = tSQL + "[sPVRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[sPVMode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[isPVAC] bit NULL, ";
                    	tSQL = tSQL + "[isPVBearer] bit NULL, ";
                    	tSQL = tSQL + "[isPVRemark] bit NULL, ";
                    	tSQL = tSQL + "[isPVCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isPVPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sPVDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPVDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPVDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPVDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPVDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPVDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPVLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sPVDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sPVOtherProperties] ntext NULL, ";
                    	// The PC group is shaped like RV: it has a Mode column instead of Ref and
                    	// Subject.
                    	tSQL = tSQL + "[sPCRemark] nvarchar(4000) NULL, ";
                    	tSQL = tSQL + "[isPCCheckRef] bit NULL, ";
                    	tSQL = tSQL + "[isPCPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sPCMode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sPCDocuTitle] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPCDocuRef1] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPCDocuRef2] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPCDocuRef3] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPCDocuRef4] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPCDocuRef5] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[sPCLayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sPCDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sPCOtherProperties] ntext NULL, ";
                    	// From here the groups shrink. SA has only a print flag, while JE and SOA
                    	// each have a print flag, a layout code and the two ntext properties
                    	// columns.
                    	tSQL = tSQL + "[isSAPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[isJEPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sJELayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sJEDocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sJEOtherProperties] ntext NULL, ";
                    	tSQL = tSQL + "[isSOAPrintLH] bit NULL, ";
                    	tSQL = tSQL + "[sSOALayoutCode] nvarchar(10) NULL, ";
                    	tSQL = tSQL + "[sSOADocuProperties] ntext NULL, ";
                    	tSQL = tSQL + "[sSOAOtherProperties] ntext NULL, ";
                    	// This properties column is not tied to any prefix and applies to the row
                    	// as a whole.
                    	tSQL = tSQL + "[sOtherProperties] ntext NULL, ";
                    	// Both integer settings are nullable. Readers must handle NULL rather than
                    	// assume zero.
                    	tSQL = tSQL + "[iReportQtyDecimals] int NULL, ";
                    	tSQL = tSQL + "[iRecordCount] int NULL, ";
                    	// The insert and last-update id and time columns have no DEFAULT clause,
                    	// so they stay NULL unless the writing code fills them in.
                    	tSQL = tSQL + "[sInsert_id] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[dtInsert_dt] datetime NULL, ";
                    	tSQL = tSQL + "[sLastUpdate_id] nvarchar(50) NULL, ";
                    	tSQL = tSQL + "[dtLastUpdate_dt] datetime NULL, ";
                    	// smallint holds -32768 to 32767, so a value past 32767 causes an overflow
                    	// error in SQL Server. This is the last column and has no trailing comma,
                    	// which is why the next piece starts with ", ".
                    	tSQL = tSQL + "[iConcurrency_id] smallint NULL " ;
                    	// The primary key makes iDefault_id unique. In SQL Server it also becomes
                    	// the clustered index by default, since no index type is named.
                    	tSQL = tSQL + ", CONSTRAINT PK_jalrabexDefault PRIMARY KEY (";
			tSQL = tSQL + "iDefault_id ";
			tSQL = tSQL + ") ";
                    	// The unique constraint on sCompanyCode enforces one row per company code.
                    	// Because the column is NOT NULL, duplicate NULLs never come into play.
                    	tSQL = tSQL + ", CONSTRAINT IX_jalrabexDefault UNIQUE (";
			tSQL = tSQL + "sCompanyCode ";
			tSQL = tSQL + ") ";
                    	// This closes the column list opened by "CREATE TABLE jalrabexDefault (",
                    	// so the text ends "... PRIMARY KEY (iDefault_id ) , CONSTRAINT
                    	// IX_jalrabexDefault UNIQUE (sCompanyCode ) )".
                    	tSQL = tSQL + ")";
					// A new string is returned on every call. The constraint names
					// PK_jalrabexDefault and IX_jalrabexDefault are fixed, so running this against
					// a database that already has those names fails.
					return tSQL;
} //end sub CreateTableSQL
    




    

    

				/// <summary>
				/// Create jalrabexDefault foreign key
				/// </summary>
				/// <param name="cn">database connection</param>
				public static void CreateForeignKey(SqlConnection cn)
    {
					// Statements are fetched as a list so that more than one constraint can be
					// added in order. Today the list holds one statement.
					System.Collections.Generic.List<string> lstSQLString = CreateForeignKeySQL();
					foreach(string tSQL in lstSQLString)
					{
						// Each statement is sent as its own command on the given connection, in
						// list order, and this method opens no transaction. If a call throws, the
						// loop stops, later statements are skipped, and earlier ones stay applied.
						VALNOLIAUtility.ExecuteNonQuery(tSQL, cn);
					} //end foreach
} //end sub CreateForeignKey
    

				/// <summary>
				/// Create jalrabexDefault foreign key statement
				/// </summary>
				/// <returns>sql statement</returns>
				public static System.Collections.Generic.List<string> CreateForeignKeySQL()
    {
					// A new list is built on each call, so callers may change the returned list
					// without affecting later calls.
					System.Collections.Generic.List<string> lstSQLString = new System.Collections.Generic.List<string>();
					string tSQL;
					// SQL Server only accepts this reference if jalrabexCompany.sCompanyCode is
					// that table's primary key or has a unique constraint, and has a matching
					// type. Here the column is nvarchar(4), so the company column must also be
					// nvarchar(4). Existing jalrabexDefault rows must already point at real
					// companies, or adding the constraint fails.
					tSQL = "ALTER TABLE jalrabexDefault ADD CONSTRAINT FK_jalrabexDefault_jalrabexCompany FOREIGN KEY(";
			// The column names are appended in pieces, and the finished text reads "ALTER TABLE
			// jalrabexDefault ADD CONSTRAINT FK_jalrabexDefault_jalrabexCompany FOREIGN
			// KEY(sCompanyCode ) REFERENCES jalrabexCompany (sCompanyCode )".
			tSQL = tSQL + "sCompanyCode ";
			tSQL = tSQL + ") REFERENCES jalrabexCompany (";
			tSQL = tSQL + "sCompanyCode ";
			// No ON DELETE or ON UPDATE clause is given, so SQL Server uses NO ACTION. Deleting a
			// company, or changing its code, while a jalrabexDefault row still points at it is
			// refused.
			tSQL = tSQL + ")";
					// The constraint name is fixed, so running CreateForeignKey a second time
					// fails because the constraint already exists.
					lstSQLString.Add(tSQL);
					// The list is returned without being run. CreateForeignKey executes it, or a
					// caller can collect the text to run elsewhere.
					return lstSQLString;
} //end sub CreateForeignKeySQL
    #endregion

		} //end class
	} //end namespace 
