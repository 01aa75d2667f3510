namespace JALRABEX.BusinessLayer
{
	#region 'Using' directives 
	using System.Data.SqlClient;
	using System.Collections.Generic;
	#endregion

	// This is the SI_Import Data Concrete Class
	public class SI_Import : SI_ImportDC 
    {
        //Default constructor
        public SI_Import(){}

        //Constructor with connection
        public SI_Import(SqlConnection cn) : base(cn){}

        /// <summary>
        /// Runs the table DDL on the given connection; the caller owns the connection and is
        /// expected to have it open.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            //Call CreateTable  
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }
        /// <summary>
        /// Builds the DDL as one string. Every piece ends with a space or comma-space so the parts
        /// join into valid SQL, e.g. "...(" + "[iSI_id] int NOT NULL, " gives "...([iSI_id] int NOT
        /// NULL, ".
        /// </summary>
        public static string CreateTableSQL()
        {
            //Create the Create Table SQL string
            string createTableSQL = "";
            // CREATE TABLE fails if jalrabexSI_Import already exists, so this SQL is only for a
            // database that lacks the table.
            createTableSQL += "CREATE TABLE jalrabexSI_Import (";
            // iSI_id is the primary key, so each imported invoice row needs a distinct, non-null
            // id; a duplicate id makes the insert fail.
            createTableSQL += "[iSI_id] int NOT NULL, ";
            createTableSQL += "[sCompanyCode] nvarchar(4) NOT NULL, ";
            createTableSQL += "[sSINum] nvarchar(20) NOT NULL, ";
            createTableSQL += "[dtSIDate] datetime NOT NULL, ";
            createTableSQL += "[dtSIDueDate] datetime NULL, ";
            createTableSQL += "[sBPCode] nvarchar(20) NOT NULL, ";
            createTableSQL += "[sBPLocationCode] nvarchar(10) NULL, ";
            createTableSQL += "[sBPLocationCode2] nvarchar(10) NULL, ";
            createTableSQL += "[sBPLocationCode3] nvarchar(10) NULL, ";
            createTableSQL += "[sBPLocationCode4] nvarchar(10) NULL, ";
            createTableSQL += "[sSIRef] nvarchar(50) NULL, ";
            createTableSQL += "[sSISubject] nvarchar(100) NULL, ";
            createTableSQL += "[sEmployeeCode] nvarchar(20) NULL, ";
            createTableSQL += "[sSIRemark] nvarchar(4000) NULL, ";
            createTableSQL += "[sSIComment] nvarchar(4000) NULL, ";
            createTableSQL += "[sCurrencyCode] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) keeps six decimal places, e.g. 1.234567; a seventh place is rounded
            // by the database.
            createTableSQL += "[nSIExchange] numeric(18, 6) NOT NULL, ";
            createTableSQL += "[sSIPayTerm] nvarchar(4) NULL, ";
            createTableSQL += "[sSITerms] nvarchar(50) NULL, ";
            createTableSQL += "[isSIVoid] bit NOT NULL, ";
            createTableSQL += "[isSIInclusive] bit NOT NULL, ";
            createTableSQL += "[isSIOpen] bit NULL, ";
            createTableSQL += "[sSIChartDebit] nvarchar(20) NULL, ";
            createTableSQL += "[sSIChartCredit] nvarchar(20) NULL, ";
            createTableSQL += "[isPrintLH] bit NULL, ";
            // ntext has no declared length, which is why its schema entry returns -1 instead of a
            // size.
            createTableSQL += "[sSIDocuProperties] ntext NULL, ";
            createTableSQL += "[sLayoutCode] nvarchar(10) NULL, ";
            createTableSQL += "[sLayoutSize] nvarchar(10) NULL, ";
            createTableSQL += "[sDocuTitle] nvarchar(50) NULL, ";
            createTableSQL += "[sDocuRef1] nvarchar(50) NULL, ";
            createTableSQL += "[sDocuRef2] nvarchar(50) NULL, ";
            createTableSQL += "[sDocuRef3] nvarchar(50) NULL, ";
            createTableSQL += "[sDocuRef4] nvarchar(50) NULL, ";
            createTableSQL += "[sDocuRef5] nvarchar(50) NULL, ";
            // dtPostDate is NOT NULL, so each row needs a posting date as well as dtSIDate.
            createTableSQL += "[dtPostDate] datetime NOT NULL, ";
            createTableSQL += "[sInsert_id] nvarchar(50) NULL, ";
            createTableSQL += "[dtInsert_dt] datetime NULL, ";
            createTableSQL += "[sLastUpdate_id] nvarchar(50) NULL, ";
            createTableSQL += "[dtLastUpdate_dt] datetime NULL, ";
            createTableSQL += "[iConcurrency_id] smallint NULL, ";
            createTableSQL += "[sImportStatus] nvarchar(1) NULL, ";
            createTableSQL += "[sImportResult] nvarchar(100) NULL ";
			// The constraint is joined onto the column list, so the comma sits at the start of
			// this piece; the last column line deliberately has no trailing comma, and adding a
			// column after it needs one.
			createTableSQL += ", CONSTRAINT PK_jalrabexSI_Import PRIMARY KEY (";
			createTableSQL += "iSI_id "; 
			createTableSQL += ") ";
            createTableSQL += ")";

            return createTableSQL;
        }

        /// <summary>
        /// Runs each foreign key statement in list order on the given connection; with an empty
        /// list nothing is executed.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            //Call CreateForeignKey  
            List<string> createFKSQL = CreateForeignKeySQL();
            foreach (string strSQL in createFKSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(strSQL, cn);
            }
        }
        /// <summary>
        /// Returns the foreign key statements for the table. The list is currently empty, so
        /// CreateForeignKey makes no database calls.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            //Create the Create Foreign Key SQL strings
            return new List<string>();
        }



    }//End of class SI_Import

	/// <summary>
	/// Column names and maximum lengths here must match CreateTableSQL one to one; changing a
	/// column size in one place and not the other lets the checks pass values the table rejects, or
	/// reject values it would accept.
	/// </summary>
	public class SI_ImportDCSchema 
	{
		//PK Field: iSI_id
		///<summary>
		///Max Length: 0
		///</summary>
		public static string iSI_id { get { return "iSI_id"; } } 
		/// <summary>
		/// 0 means the column is not a character type (int, datetime, numeric, bit, smallint), so
		/// there is no length to check; it does not mean an empty value is required.
		/// </summary>
		public static int iSI_idMaxLength { get { return 0; } } 

		//Field: sCompanyCode
		///<summary>
		///Max Length: 4
		///</summary>
		public static string sCompanyCode { get { return "sCompanyCode"; } } 
		/// <summary>
		/// Matches nvarchar(4); lengths count characters, not bytes, because the columns are
		/// nvarchar.
		/// </summary>
		public static int sCompanyCodeMaxLength { get { return 4; } } 

		//Field: sSINum
		///<summary>
		///Max Length: 20
		///</summary>
		public static string sSINum { get { return "sSINum"; } } 
		public static int sSINumMaxLength { get { return 20; } } 

		//Field: dtSIDate
		///<summary>
		///Max Length: 0
		///</summary>
		public static string dtSIDate { get { return "dtSIDate"; } } 
		public static int dtSIDateMaxLength { get { return 0; } } 

		//Field: dtSIDueDate
		///<summary>
		///Max Length: 0
		///</summary>
		public static string dtSIDueDate { get { return "dtSIDueDate"; } } 
		public static int dtSIDueDateMaxLength { get { return 0; } } 

		//Field: sBPCode
		///<summary>
		///Max Length: 20
		///</summary>
		public static string sBPCode { get { return "sBPCode"; } } 
		public static int sBPCodeMaxLength { get { return 20; } } 

		//Field: sBPLocationCode
		///<summary>
		///Max Length: 10
		///</summary>
		public static string sBPLocationCode { get { return "sBPLocationCode"; } } 
		public static int sBPLocationCodeMaxLength { get { return 10; } } 

		//Field: sBPLocationCode2
		///<summary>
		///Max Length: 10
		///</summary>
		public static string sBPLocationCode2 { get { return "sBPLocationCode2"; } } 
		public static int sBPLocationCode2MaxLength { get { return 10; } } 

		//Field: sBPLocationCode3
		///<summary>
		///Max Length: 10
		///</summary>
		public static string sBPLocationCode3 { get { return "sBPLocationCode3"; } } 
		public static int sBPLocationCode3MaxLength { get { return 10; } } 

		//Field: sBPLocationCode4
		///<summary>
		///Max Length: 10
		///</summary>
		public static string sBPLocationCode4 { get { return "sBPLocationCode4"; } } 
		public static int sBPLocationCode4MaxLength { get { return 10; } } 

		//Field: sSIRef
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sSIRef { get { return "sSIRef"; } } 
		public static int sSIRefMaxLength { get { return 50; } } 

		//Field: sSISubject
		///<summary>
		///Max Length: 100
		///</summary>
		public static string sSISubject { get { return "sSISubject"; } } 
		public static int sSISubjectMaxLength { get { return 100; } } 

		//Field: sEmployeeCode
		///<summary>
		///Max Length: 20
		///</summary>
		public static string sEmployeeCode { get { return "sEmployeeCode"; } } 
		public static int sEmployeeCodeMaxLength { get { return 20; } } 

		//Field: sSIRemark
		///<summary>
		///Max Length: 4000
		///</summary>
		public static string sSIRemark { get { return "sSIRemark"; } } 
		/// <summary>
		/// Matches nvarchar(4000), the largest fixed length an nvarchar column can take; anything
		/// longer needs ntext or nvarchar(max).
		/// </summary>
		public static int sSIRemarkMaxLength { get { return 4000; } } 

		//Field: sSIComment
		///<summary>
		///Max Length: 4000
		///</summary>
		public static string sSIComment { get { return "sSIComment"; } } 
		public static int sSICommentMaxLength { get { return 4000; } } 

		//Field: sCurrencyCode
		///<summary>
		///Max Length: 3
		///</summary>
		public static string sCurrencyCode { get { return "sCurrencyCode"; } } 
		/// <summary>
		/// Matches nvarchar(3); with NOT NULL, a currency code of up to three characters is
		/// required for every row.
		/// </summary>
		public static int sCurrencyCodeMaxLength { get { return 3; } } 

		//Field: nSIExchange
		///<summary>
		///Max Length: 0
		///</summary>
		public static string nSIExchange { get { return "nSIExchange"; } } 
		public static int nSIExchangeMaxLength { get { return 0; } } 

		//Field: sSIPayTerm
		///<summary>
		///Max Length: 4
		///</summary>
		public static string sSIPayTerm { get { return "sSIPayTerm"; } } 
		public static int sSIPayTermMaxLength { get { return 4; } } 

		//Field: sSITerms
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sSITerms { get { return "sSITerms"; } } 
		public static int sSITermsMaxLength { get { return 50; } } 

		//Field: isSIVoid
		///<summary>
		///Max Length: 0
		///</summary>
		public static string isSIVoid { get { return "isSIVoid"; } } 
		public static int isSIVoidMaxLength { get { return 0; } } 

		//Field: isSIInclusive
		///<summary>
		///Max Length: 0
		///</summary>
		public static string isSIInclusive { get { return "isSIInclusive"; } } 
		public static int isSIInclusiveMaxLength { get { return 0; } } 

		//Field: isSIOpen
		///<summary>
		///Max Length: 0
		///</summary>
		public static string isSIOpen { get { return "isSIOpen"; } } 
		public static int isSIOpenMaxLength { get { return 0; } } 

		//Field: sSIChartDebit
		///<summary>
		///Max Length: 20
		///</summary>
		public static string sSIChartDebit { get { return "sSIChartDebit"; } } 
		public static int sSIChartDebitMaxLength { get { return 20; } } 

		//Field: sSIChartCredit
		///<summary>
		///Max Length: 20
		///</summary>
		public static string sSIChartCredit { get { return "sSIChartCredit"; } } 
		public static int sSIChartCreditMaxLength { get { return 20; } } 

		//Field: isPrintLH
		///<summary>
		///Max Length: 0
		///</summary>
		public static string isPrintLH { get { return "isPrintLH"; } } 
		public static int isPrintLHMaxLength { get { return 0; } } 

		//Field: sSIDocuProperties
		///<summary>
		///Max Length: -1
		///</summary>
		public static string sSIDocuProperties { get { return "sSIDocuProperties"; } } 
		/// <summary>
		/// -1 marks the ntext column, which has no fixed length limit; a length check must treat it
		/// as unbounded rather than compare against it.
		/// </summary>
		public static int sSIDocuPropertiesMaxLength { get { return -1; } } 

		//Field: sLayoutCode
		///<summary>
		///Max Length: 10
		///</summary>
		public static string sLayoutCode { get { return "sLayoutCode"; } } 
		public static int sLayoutCodeMaxLength { get { return 10; } } 

		//Field: sLayoutSize
		///<summary>
		///Max Length: 10
		///</summary>
		public static string sLayoutSize { get { return "sLayoutSize"; } } 
		public static int sLayoutSizeMaxLength { get { return 10; } } 

		//Field: sDocuTitle
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sDocuTitle { get { return "sDocuTitle"; } } 
		public static int sDocuTitleMaxLength { get { return 50; } } 

		//Field: sDocuRef1
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sDocuRef1 { get { return "sDocuRef1"; } } 
		public static int sDocuRef1MaxLength { get { return 50; } } 

		//Field: sDocuRef2
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sDocuRef2 { get { return "sDocuRef2"; } } 
		public static int sDocuRef2MaxLength { get { return 50; } } 

		//Field: sDocuRef3
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sDocuRef3 { get { return "sDocuRef3"; } } 
		public static int sDocuRef3MaxLength { get { return 50; } } 

		//Field: sDocuRef4
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sDocuRef4 { get { return "sDocuRef4"; } } 
		public static int sDocuRef4MaxLength { get { return 50; } } 

		//Field: sDocuRef5
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sDocuRef5 { get { return "sDocuRef5"; } } 
		public static int sDocuRef5MaxLength { get { return 50; } } 

		//Field: dtPostDate
		///<summary>
		///Max Length: 0
		///</summary>
		public static string dtPostDate { get { return "dtPostDate"; } } 
		public static int dtPostDateMaxLength { get { return 0; } } 

		//Field: sInsert_id
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sInsert_id { get { return "sInsert_id"; } } 
		public static int sInsert_idMaxLength { get { return 50; } } 

		//Field: dtInsert_dt
		///<summary>
		///Max Length: 0
		///</summary>
		public static string dtInsert_dt { get { return "dtInsert_dt"; } } 
		public static int dtInsert_dtMaxLength { get { return 0; } } 

		//Field: sLastUpdate_id
		///<summary>
		///Max Length: 50
		///</summary>
		public static string sLastUpdate_id { get { return "sLastUpdate_id"; } } 
		public static int sLastUpdate_idMaxLength { get { return 50; } } 

		//Field: dtLastUpdate_dt
		///<summary>
		///Max Length: 0
		///</summary>
		public static string dtLastUpdate_dt { get { return "dtLastUpdate_dt"; } } 
		public static int dtLastUpdate_dtMaxLength { get { return 0; } } 

		//Field: iConcurrency_id
		///<summary>
		///Max Length: 0
		///</summary>
		public static string iConcurrency_id { get { return "iConcurrency_id"; } } 
		public static int iConcurrency_idMaxLength { get { return 0; } } 

		//Field: sImportStatus
		///<summary>
		///Max Length: 1
		///</summary>
		public static string sImportStatus { get { return "sImportStatus"; } } 
		/// <summary>
		/// Matches nvarchar(1), so the import status is a single character.
		/// </summary>
		public static int sImportStatusMaxLength { get { return 1; } } 

		//Field: sImportResult
		///<summary>
		///Max Length: 100
		///</summary>
		public static string sImportResult { get { return "sImportResult"; } } 
		/// <summary>
		/// Matches nvarchar(100); a longer import result must be cut to 100 characters before it is
		/// written.
		/// </summary>
		public static int sImportResultMaxLength { get { return 100; } } 


	}//End of class SI_ImportDCSchema

} //end of root namespace
