namespace JALRABEX.BusinessLayer 
{

        /// <summary>	
        /// Class that implements the RP BusinessEntity. 
        /// </summary>
        public class RP : RPDC 
        {


                /// <summary>
                /// Constructor of the class
                /// </summary>
                public RP()
                {
                }
			
                /// <summary>
                /// Constructor of the class that will use a given connection to the database.
                /// </summary>
                public RP(System.Data.SqlClient.SqlConnection cn) : base(cn)
                {
                }

                /// <summary>
                /// Runs the CREATE TABLE statement on the given connection. Call this before
                /// CreateForeignKey, because those ALTER TABLE statements need jalrabexRP to exist
                /// already.
                /// </summary>
                public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
                {
			
                        // The whole CREATE TABLE goes as one statement. If jalrabexRP already
                        // exists, SQL Server rejects the statement, so this is not safe to call
                        // twice.
                        VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), 
                                cn);
                }

                /// <summary>
                /// Builds the CREATE TABLE text without running it. Column names and sizes here
                /// must stay in step with RPDCSchema, which repeats each name and its nvarchar
                /// length.
                /// </summary>
                public static string CreateTableSQL()
                {
                        string s;
			
                        s = "CREATE TABLE jalrabexRP (";
                        // iRP_id has no IDENTITY, so every insert must supply its own unique id.
                        s = s + "[iRP_id] int NOT NULL, ";
                        s = s + "[sCompanyCode] nvarchar(4) NOT NULL, ";
                        s = s + "[sRPNum] nvarchar(20) NOT NULL, ";
                        s = s + "[isRPReceipt] bit NOT NULL, ";
                        s = s + "[isRPMisc] bit NOT NULL, ";
                        s = s + "[isRPBank] bit NULL, ";
                        // dtRPDate and dtPostDate are both NOT NULL with no default, so every
                        // insert must supply both.
                        s = s + "[dtRPDate] datetime NOT NULL, ";
                        s = s + "[sBPCode] nvarchar(20) NULL, ";
                        s = s + "[sBPLocationCode] nvarchar(10) NULL, ";
                        s = s + "[sRPName] nvarchar(100) NULL, ";
                        s = s + "[sRPChequeName] nvarchar(100) NULL, ";
                        s = s + "[sRPUEN] nvarchar(50) NULL, ";
                        s = s + "[sRPMode] nvarchar(10) NULL, ";
                        s = s + "[sRPRef] nvarchar(50) NULL, ";
                        // nvarchar(4000) is the largest bounded nvarchar size. Anything longer
                        // would need nvarchar(MAX).
                        s = s + "[sRPRemark] nvarchar(4000) NULL, ";
                        s = s + "[sRPComment] nvarchar(4000) NULL, ";
                        s = s + "[sRPChartBank] nvarchar(20) NULL, ";
                        s = s + "[sRPChartCharges] nvarchar(20) NULL, ";
                        s = s + "[sRPChartExchange] nvarchar(20) NULL, ";
                        s = s + "[sCurrencyCode] nvarchar(3) NOT NULL, ";
                        // numeric(18, 6) keeps 6 decimal places and allows 12 digits before the
                        // point. The largest value is 999999999999.999999.
                        s = s + "[nRPCharges] numeric(18, 6) NOT NULL, ";
                        s = s + "[nRPExchange] numeric(18, 6) NOT NULL, ";
                        s = s + "[sRPTransCurrency] nvarchar(3) NULL, ";
                        s = s + "[nRPTransAmount] numeric(18, 6) NULL, ";
                        s = s + "[nRPTransExchange] numeric(18, 6) NULL, ";
                        s = s + "[nRPBankAmount] numeric(18, 6) NULL, ";
                        s = s + "[isRPVoid] bit NOT NULL, ";
                        s = s + "[isRPAC] bit NULL, ";
                        s = s + "[isRPBearer] bit NULL, ";
                        s = s + "[isRPRemark] bit NULL, ";
                        s = s + "[isPrintLH] bit NULL, ";
                        // ntext has no length limit, like nvarchar(MAX) below. RPDCSchema reports
                        // -1 for both.
                        s = s + "[sRPDocuProperties] ntext NULL, ";
                        s = s + "[sLayoutCode] nvarchar(10) NULL, ";
                        s = s + "[sLayoutSize] nvarchar(10) NULL, ";
                        s = s + "[sDocuTitle] nvarchar(50) NULL, ";
                        s = s + "[sDocuRef1] nvarchar(50) NULL, ";
                        s = s + "[sDocuRef2] nvarchar(50) NULL, ";
                        s = s + "[sDocuRef3] nvarchar(50) NULL, ";
                        s = s + "[sDocuRef4] nvarchar(50) NULL, ";
                        s = s + "[sDocuRef5] nvarchar(50) NULL, ";
                        s = s + "[sPeppolData] nvarchar(MAX) NULL, ";
                        s = s + "[dtPostDate] datetime NOT NULL, ";
                        s = s + "[sInsert_id] nvarchar(50) NULL, ";
                        s = s + "[dtInsert_dt] datetime NULL, ";
                        s = s + "[sLastUpdate_id] nvarchar(50) NULL, ";
                        s = s + "[dtLastUpdate_dt] datetime NULL, ";
                        // iConcurrency_id is a nullable smallint, so it holds values from -32768
                        // to 32767.
                        s = s + "[iConcurrency_id] smallint NULL ";
                        // Table constraints follow the last column. The comma that opens this line
                        // separates them from the column list, so the last column itself has no
                        // trailing comma.
                        s = s + ", CONSTRAINT PK_jalrabexRP PRIMARY KEY (";
                        s = s + "iRP_id ";
                        s = s + ") ";
                        // sRPNum must be unique only within one company. Two companies may use the
                        // same number, but one company cannot repeat it.
                        s = s + ", CONSTRAINT IX_jalrabexRP UNIQUE (";
                        s = s + "sCompanyCode, ";
                        s = s + "sRPNum ";
                        s = s + ") ";
                        s = s + ")";
                        return s; 
                }

                /// <summary>
                /// Adds the foreign keys to the company, currency, mode and chart tables. Every
                /// referenced table must already exist, and so must jalrabexRP.
                /// </summary>
                public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
                {

                        System.Collections.Generic.List<string> sqlList = CreateForeignKeySQL();
                        foreach (string sql in sqlList) 
                        {
                                // Statements are sent one at a time, in list order. If this runs a
                                // second time, it fails on the first constraint name that already
                                // exists.
                                VALNOLIAUtility.ExecuteNonQuery(sql, 
                                        cn);
                        }
			
                }

                /// <summary>
                /// Returns one ALTER TABLE statement per foreign key. They are kept separate so
                /// that each one is its own statement.
                /// </summary>
                public static System.Collections.Generic.List<string> CreateForeignKeySQL()
                {

                        System.Collections.Generic.List<string> sqlList = new System.Collections.Generic.List<string>();
                        string s;

                        s = "ALTER TABLE jalrabexRP ADD CONSTRAINT FK_jalrabexRP_jalrabexCompany FOREIGN KEY(";
                        s = s + "sCompanyCode ";
                        s = s + ") REFERENCES jalrabexCompany (";
                        s = s + "sCompanyCode ";
                        s = s + ")";
                        sqlList.Add(s);
			
                        s = "ALTER TABLE jalrabexRP ADD CONSTRAINT FK_jalrabexRP_jalrabexCurrency FOREIGN KEY(";
                        s = s + "sCurrencyCode ";
                        s = s + ") REFERENCES jalrabexCurrency (";
                        s = s + "sCurrencyCode ";
                        s = s + ")";
                        sqlList.Add(s);
			
                        // The column names differ on the two sides: sRPMode in this table refers
                        // to sModeCode in jalrabexMode. sRPMode is nullable, so a row with no mode
                        // skips the check.
                        s = "ALTER TABLE jalrabexRP ADD CONSTRAINT FK_jalrabexRP_jalrabexMode FOREIGN KEY(";
                        s = s + "sRPMode ";
                        s = s + ") REFERENCES jalrabexMode (";
                        s = s + "sModeCode ";
                        s = s + ")";
                        sqlList.Add(s);
			
                        // Three columns refer to jalrabexChart.sChartCode. Each needs its own
                        // constraint name, because constraint names must be unique within the
                        // schema.
                        s = "ALTER TABLE jalrabexRP ADD CONSTRAINT FK_jalrabexRPBank_jalrabexChart FOREIGN KEY(";
                        s = s + "sRPChartBank ";
                        s = s + ") REFERENCES jalrabexChart (";
                        s = s + "sChartCode ";
                        s = s + ")";
                        sqlList.Add(s);
			
                        s = "ALTER TABLE jalrabexRP ADD CONSTRAINT FK_jalrabexRPCharges_jalrabexChart FOREIGN KEY(";
                        s = s + "sRPChartCharges ";
                        s = s + ") REFERENCES jalrabexChart (";
                        s = s + "sChartCode ";
                        s = s + ")";
                        sqlList.Add(s);
			
                        // sRPChartBank, sRPChartCharges and sRPChartExchange are nullable, so a
                        // row may leave any of these accounts unset.
                        s = "ALTER TABLE jalrabexRP ADD CONSTRAINT FK_jalrabexRPExchange_jalrabexChart FOREIGN KEY(";
                        s = s + "sRPChartExchange ";
                        s = s + ") REFERENCES jalrabexChart (";
                        s = s + "sChartCode ";
                        s = s + ")";
                        sqlList.Add(s);
			

                        return sqlList; 
			
                }		

        } //end of class RP

} //end of namespace JALRABEX.BusinessLayer
