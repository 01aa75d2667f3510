/*
 * Builds and runs the SQL Server DDL for the jalrabexPCDtl_Log table and adds its foreign key to
 * jalrabexPC_Log. PCDtl_LogDCSchema exposes that table's column names and nvarchar lengths as
 * static properties. Call order matters: CreateTable must run before CreateForeignKey, and
 * jalrabexPC_Log must already exist.
 */
using System.Collections.Generic;
using System.Data.SqlClient;





namespace JALRABEX.BusinessLayer
{
	// Concrete class
	public class PCDtl_Log : PCDtl_LogDC
	{
		#region Constructors
		/// <summary>
		/// Parameterless constructor; it does no setup beyond the base class's default constructor.
		/// </summary>
		public PCDtl_Log()
		{
		}

		/// <summary>
		/// Hands the connection to the PCDtl_LogDC base constructor and adds nothing of its own.
		/// </summary>
		public PCDtl_Log(SqlConnection cn)
			: base (cn)
		{
		}

		#endregion Constructors
		
		
		#region Create/Drop Database Objects
		/// <summary>
		/// CREATE TABLE fails if jalrabexPC_Log detail table already exists; this method does not
		/// check first.
		/// </summary>
		public static void CreateTable(SqlConnection cn)
		{
			// The statement text comes only from CreateTableSQL, so changing a column there
			// changes what is executed here.
			VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
		}

		/// <summary>
		/// Returns the DDL text without running it, so callers can inspect or script it. The
		/// nvarchar lengths here must stay in step with the MaxLength properties in
		/// PCDtl_LogDCSchema.
		/// </summary>
		public static string CreateTableSQL()
		{
			string sSQL;

			// Create Table
			sSQL = "CREATE TABLE jalrabexPCDtl_Log (";
			// Only the first four columns are NOT NULL; an insert that leaves any of them out is
			// rejected by the server.
			sSQL += "[iPCDtl_id] int NOT NULL, ";
			sSQL += "[iPC_id] int NOT NULL, ";
			sSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
			sSQL += "[sPCNum] nvarchar(20) NOT NULL, ";
			sSQL += "[dtPCDtlDate] datetime NULL, ";
			sSQL += "[sPCDtlInvoice] nvarchar(50) NULL, ";
			sSQL += "[sPCDtlPermit] nvarchar(20) NULL, ";
			sSQL += "[sPCDtlDescription] nvarchar(1000) NULL, ";
			// Nine numeric(14, 2) columns form three groups (T, A, L), each with an Amt, Gst and
			// Total column. Precision 14 and scale 2 leave 12 digits before the point, so
			// 999999999999.99 is the largest value that fits.
			sSQL += "[nPCDtlTAmt] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlTGst] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlTTotal] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlAAmt] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlAGst] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlATotal] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlLAmt] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlLGst] numeric(14, 2) NULL, ";
			sSQL += "[nPCDtlLTotal] numeric(14, 2) NULL, ";
			sSQL += "[sChartCode] nvarchar(20) NULL, ";
			sSQL += "[sJobCode] nvarchar(20) NULL, ";
			sSQL += "[sCostCode] nvarchar(20) NULL, ";
			sSQL += "[sTaxCode] nvarchar(10) NULL, ";
			sSQL += "[sPCChartTax] nvarchar(20) NULL, ";
			// The insert and last-update user id and time columns are nullable, so the table
			// itself never fills them in.
			sSQL += "[sInsert_id] nvarchar(50) NULL, ";
			sSQL += "[dtInsert_dt] datetime NULL, ";
			sSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
			sSQL += "[dtLastUpdate_dt] datetime NULL, ";
			// This column has no trailing comma because the constraint clause that follows starts
			// with its own comma.
			sSQL += "[iConcurrency_id] smallint NULL ";
			// The primary key covers iPCDtl_id alone, so two log rows with the same detail id
			// cannot both be stored.
			sSQL += ", CONSTRAINT PK_jalrabexPCDtl_Log PRIMARY KEY (";
			sSQL += "iPCDtl_id ";
			sSQL += ") ";
			sSQL += ")";
			
			return sSQL;
		}

		/// <summary>
		/// Run after CreateTable, since the ALTER needs both this table and jalrabexPC_Log to
		/// exist. Each statement runs separately on the given connection.
		/// </summary>
		public static void CreateForeignKey(SqlConnection cn)
		{
	 		// Each statement in the list is executed in order on the same connection, and nothing
	 		// is rolled back if a later statement fails.
	 		List<string> sSQL = CreateForeignKeySQL();
	 		foreach (string tableCreateSQL in sSQL)
	 		{
		 		VALNOLIAUtility.ExecuteNonQuery(tableCreateSQL, cn);
	 		}
		
		}

		/// <summary>
		/// Returns one ALTER statement per foreign key; this table has only one.
		/// </summary>
		public static List<string> CreateForeignKeySQL()
		{
	 		List<string> sSQL = new List<string>();
	 			string sAlterStmt;	 		
	 			// The constraint ties iPC_id here to iPC_id in jalrabexPC_Log, so every detail log
	 			// row must point to an existing header log row.
	 			sAlterStmt = "ALTER TABLE jalrabexPCDtl_Log ADD CONSTRAINT FK_jalrabexPCDtl_Log_jalrabexPC_Log FOREIGN KEY(";
	 			sAlterStmt += "iPC_id ";
				// Requires jalrabexPC_Log to exist with a key on iPC_id, so CreateTable for the
				// header log must have run before this statement.
				sAlterStmt += ") REFERENCES jalrabexPC_Log (";
	 			sAlterStmt += "iPC_id ";
				sAlterStmt += ")";
				sSQL.Add(sAlterStmt);
				
		
	 		return sSQL;
		}
		#endregion // Create/Drop Database Objects
		
	} // End of class PCDtl_Log

	// Container Class
	#region DataContainer class
	public class  PCDtl_LogDCSchema
	{
		/// <summary>
		/// Each property returns exactly the column name used in CreateTableSQL, so code can refer
		/// to columns without repeating string literals.
		/// </summary>
		public static string iPCDtl_id {
		get {return "iPCDtl_id";}
		}
		public static string iPC_id {
		get {return "iPC_id";}
		}
		public static string sCompanyCode {
		get {return "sCompanyCode";}
		}
		public static string sPCNum {
		get {return "sPCNum";}
		}
		public static string dtPCDtlDate {
		get {return "dtPCDtlDate";}
		}
		public static string sPCDtlInvoice {
		get {return "sPCDtlInvoice";}
		}
		public static string sPCDtlPermit {
		get {return "sPCDtlPermit";}
		}
		public static string sPCDtlDescription {
		get {return "sPCDtlDescription";}
		}
		public static string nPCDtlTAmt {
		get {return "nPCDtlTAmt";}
		}
		public static string nPCDtlTGst {
		get {return "nPCDtlTGst";}
		}
		public static string nPCDtlTTotal {
		get {return "nPCDtlTTotal";}
		}
		public static string nPCDtlAAmt {
		get {return "nPCDtlAAmt";}
		}
		public static string nPCDtlAGst {
		get {return "nPCDtlAGst";}
		}
		public static string nPCDtlATotal {
		get {return "nPCDtlATotal";}
		}
		public static string nPCDtlLAmt {
		get {return "nPCDtlLAmt";}
		}
		public static string nPCDtlLGst {
		get {return "nPCDtlLGst";}
		}
		public static string nPCDtlLTotal {
		get {return "nPCDtlLTotal";}
		}
		public static string sChartCode {
		get {return "sChartCode";}
		}
		public static string sJobCode {
		get {return "sJobCode";}
		}
		public static string sCostCode {
		get {return "sCostCode";}
		}
		public static string sTaxCode {
		get {return "sTaxCode";}
		}
		public static string sPCChartTax {
		get {return "sPCChartTax";}
		}
		public static string sInsert_id {
		get {return "sInsert_id";}
		}
		public static string dtInsert_dt {
		get {return "dtInsert_dt";}
		}
		public static string sLastUpdate_id {
		get {return "sLastUpdate_id";}
		}
		public static string dtLastUpdate_dt {
		get {return "dtLastUpdate_dt";}
		}
		public static string iConcurrency_id {
		get {return "iConcurrency_id";}
		}
		/// <summary>
		/// A MaxLength of 0 is used for the int, datetime, numeric and smallint columns. The
		/// nonzero values match the nvarchar sizes, for example 4 for sCompanyCode.
		/// </summary>
		public static int iPCDtl_idMaxLength {
		get {return 0;}
		}
		public static int iPC_idMaxLength {
		get {return 0;}
		}
		public static int sCompanyCodeMaxLength {
		get {return 4;}
		}
		public static int sPCNumMaxLength {
		get {return 20;}
		}
		public static int dtPCDtlDateMaxLength {
		get {return 0;}
		}
		public static int sPCDtlInvoiceMaxLength {
		get {return 50;}
		}
		public static int sPCDtlPermitMaxLength {
		get {return 20;}
		}
		public static int sPCDtlDescriptionMaxLength {
		// 1000 matches nvarchar(1000) for sPCDtlDescription, the longest column in the table.
		get {return 1000;}
		}
		public static int nPCDtlTAmtMaxLength {
		get {return 0;}
		}
		public static int nPCDtlTGstMaxLength {
		get {return 0;}
		}
		public static int nPCDtlTTotalMaxLength {
		get {return 0;}
		}
		public static int nPCDtlAAmtMaxLength {
		get {return 0;}
		}
		public static int nPCDtlAGstMaxLength {
		get {return 0;}
		}
		public static int nPCDtlATotalMaxLength {
		get {return 0;}
		}
		public static int nPCDtlLAmtMaxLength {
		get {return 0;}
		}
		public static int nPCDtlLGstMaxLength {
		get {return 0;}
		}
		public static int nPCDtlLTotalMaxLength {
		get {return 0;}
		}
		public static int sChartCodeMaxLength {
		get {return 20;}
		}
		public static int sJobCodeMaxLength {
		get {return 20;}
		}
		public static int sCostCodeMaxLength {
		get {return 20;}
		}
		public static int sTaxCodeMaxLength {
		get {return 10;}
		}
		public static int sPCChartTaxMaxLength {
		get {return 20;}
		}
		public static int sInsert_idMaxLength {
		get {return 50;}
		}
		public static int dtInsert_dtMaxLength {
		get {return 0;}
		}
		public static int sLastUpdate_idMaxLength {
		get {return 50;}
		}
		public static int dtLastUpdate_dtMaxLength {
		get {return 0;}
		}
		/// <summary>
		/// iConcurrency_id is a smallint column, so it also reports 0 rather than a character
		/// length.
		/// </summary>
		public static int iConcurrency_idMaxLength {
		get {return 0;}
		}
	}
	#endregion // Container Class
	

} // End of namespace
