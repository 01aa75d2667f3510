/*
 * Builds the SQL Server DDL for the jalrabexIV table and runs it on a given connection.
 * CreateTableSQL returns one CREATE TABLE statement carrying column types, nullability, a primary
 * key on iIV_id and a unique key on sCompanyCode plus sIVNum. CreateForeignKeySQL returns one
 * ALTER TABLE statement per foreign key. The keys need both this table and the referenced tables
 * to exist, so CreateTable has to run before CreateForeignKey.
 */
namespace JALRABEX.BusinessLayer
 {
  //---------------------------------------------------------------------
  // IV Class
  //---------------------------------------------------------------------
  public class IV : IVDC
  { 
    
    public IV()
    {
    }
    
    public IV(System.Data.SqlClient.SqlConnection cn): base(cn)
    {
    }
    /// <summary>
    /// Running this where jalrabexIV already exists makes the CREATE TABLE statement fail with an
    /// SqlException.
    /// </summary>
    public static void CreateTable(System.Data.SqlClient.SqlConnection cn)
    {
      VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(),cn);
    }

    public static string CreateTableSQL(){
      string s = "CREATE TABLE jalrabexIV ("; 
      // Each nvarchar(n) size here is the value the matching MaxLength property in IVDCSchema
      // returns.
      s +=			"[iIV_id] int NOT NULL, ";		
      s +=			"[sCompanyCode] nvarchar(4) NOT NULL, ";		
      s +=			"[sIVNum] nvarchar(20) NOT NULL, ";		
      s +=			"[dtIVDate] datetime NOT NULL, ";		
      s +=			"[dtIVDueDate] datetime NULL, ";		
      s +=			"[sBPCode] nvarchar(20) NOT NULL, ";		
      s +=			"[sBPLocationCode] nvarchar(10) NULL, ";		
      s +=			"[sBPLocationCode2] nvarchar(10) NULL, ";		
      s +=			"[sBPLocationCode3] nvarchar(10) NULL, ";		
      s +=			"[sBPLocationCode4] nvarchar(10) NULL, ";		
      s +=			"[sIVRef] nvarchar(50) NULL, ";		
      s +=			"[sIVSubject] nvarchar(100) NULL, ";		
      s +=			"[sEmployeeCode] nvarchar(20) NULL, ";		
      s +=			"[sIVRemark] nvarchar(4000) NULL, ";		
      s +=			"[sIVComment] nvarchar(4000) NULL, ";		
      s +=			"[sCurrencyCode] nvarchar(3) NOT NULL, ";		
      s +=			"[nIVExchange] numeric(18, 6) NOT NULL, ";		
      s +=			"[sIVPayTerm] nvarchar(4) NULL, ";		
      s +=			"[sIVTerms] nvarchar(50) NULL, ";		
      s +=			"[isIVVoid] bit NOT NULL, ";		
      s +=			"[isIVInclusive] bit NOT NULL, ";		
      s +=			"[isIVOpen] bit NULL, ";		
      s +=			"[sIVChartDebit] nvarchar(20) NULL, ";		
      s +=			"[sIVChartDebitBank] nvarchar(20) NULL, ";		
      s +=			"[sIVChartCredit] nvarchar(20) NULL, ";		
      s +=			"[isIVCashSale] bit NULL, ";		
      s +=			"[nIVCashAmount] numeric(18, 6) NULL, ";		
      s +=			"[sIVCashMode] nvarchar(10) NULL, ";		
      s +=			"[sIVChartBank] nvarchar(10) NULL, ";		
      s +=			"[isPrintLH] bit NULL, ";		
      // ntext and, further down, nvarchar(MAX) are the two columns without a fixed character
      // limit.
      s +=			"[sIVDocuProperties] ntext NULL, ";		
      s +=			"[sLayoutCode] nvarchar(10) NULL, ";		
      s +=			"[sLayoutSize] nvarchar(10) NULL, ";		
      s +=			"[sDocuTitle] nvarchar(50) NULL, ";		
      s +=			"[sDocuRef1] nvarchar(50) NULL, ";		
      s +=			"[sDocuRef2] nvarchar(50) NULL, ";		
      s +=			"[sDocuRef3] nvarchar(50) NULL, ";		
      s +=			"[sDocuRef4] nvarchar(50) NULL, ";		
      s +=			"[sDocuRef5] nvarchar(50) NULL, ";		
      s +=			"[sPeppolData] nvarchar(MAX) NULL, ";		
      // dtPostDate is NOT NULL with no default, so every insert has to supply it.
      s +=			"[dtPostDate] datetime NOT NULL, ";		
      s +=			"[sInsert_id] nvarchar(50) NULL, ";		
      s +=			"[dtInsert_dt] datetime NULL, ";		
      s +=			"[sLastUpdate_id] nvarchar(50) NULL, ";		
      s +=			"[dtLastUpdate_dt] datetime NULL, ";		
      s +=			"[iConcurrency_id] smallint NULL ";
                                          
            // Both constraints are declared inline after the last column, each joined by a leading
            // comma.
            s +=        ", CONSTRAINT PK_jalrabexIV PRIMARY KEY (";
            s +=						"iIV_id ";
            s +=       ") ";
                        
            // A given sIVNum may occur once per sCompanyCode: number 100 can exist under two
            // companies but not twice under one.
            s +=        ", CONSTRAINT IX_jalrabexIV UNIQUE (";
            s +=						"sCompanyCode, ";
            s +=						"sIVNum ";  
            s +=       ") ";             
      s +=    ")";
      
      return s;
    }
    
    /// <summary>
    /// Statements run in list order without a transaction; an exception from one ends the loop, and
    /// the constraints already added remain.
    /// </summary>
    public static void CreateForeignKey(System.Data.SqlClient.SqlConnection cn)
    {
      System.Collections.Generic.List<string> s = CreateForeignKeySQL();
      foreach (string fk in s)
      {
        VALNOLIAUtility.ExecuteNonQuery(fk,cn);
      }
    }
 
    
    /// <summary>
    /// Returns seven statements; building the list touches no database.
    /// </summary>
    public static System.Collections.Generic.List<string> CreateForeignKeySQL(){
      System.Collections.Generic.List<string> s = new System.Collections.Generic.List<string>();
   
            // Composite key: the pair sBPCode, sBPLocationCode must match a jalrabexBPLocation row
            // in that column order. A row whose sBPLocationCode is NULL is not checked against it.
            string fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIV_jalrabexBPLocation FOREIGN KEY(";
              fk += 				"sBPCode, ";
              fk += 				"sBPLocationCode ";
              fk += 	") REFERENCES jalrabexBPLocation (";
              fk += 				"sBPCode, ";
              fk += 				"sBPLocationCode ";
              fk += 	")";
              s.Add(fk);   
            fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIV_jalrabexCompany FOREIGN KEY(";
              fk += 				"sCompanyCode ";
              fk += 	") REFERENCES jalrabexCompany (";
              fk += 				"sCompanyCode ";
              fk += 	")";
              s.Add(fk);   
            fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIV_jalrabexCurrency FOREIGN KEY(";
              fk += 				"sCurrencyCode ";
              fk += 	") REFERENCES jalrabexCurrency (";
              fk += 				"sCurrencyCode ";
              fk += 	")";
              s.Add(fk);   
            fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIV_jalrabexEmployee FOREIGN KEY(";
              fk += 				"sEmployeeCode ";
              fk += 	") REFERENCES jalrabexEmployee (";
              fk += 				"sEmployeeCode ";
              fk += 	")";
              s.Add(fk);   
            // The column names differ across this key: sIVPayTerm here refers to sPayCode in
            // jalrabexPayTerm.
            fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIV_jalrabexPayTerm FOREIGN KEY(";
              fk += 				"sIVPayTerm ";
              fk += 	") REFERENCES jalrabexPayTerm (";
              fk += 				"sPayCode ";
              fk += 	")";
              s.Add(fk);   
            // The credit and debit columns both reference sChartCode of jalrabexChart;
            // sIVChartDebitBank and sIVChartBank get no key.
            fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIVCredit_jalrabexChart FOREIGN KEY(";
              fk += 				"sIVChartCredit ";
              fk += 	") REFERENCES jalrabexChart (";
              fk += 				"sChartCode ";
              fk += 	")";
              s.Add(fk);   
            fk = "ALTER TABLE jalrabexIV ADD CONSTRAINT FK_jalrabexIVDebit_jalrabexChart FOREIGN KEY(";
              fk += 				"sIVChartDebit ";
              fk += 	") REFERENCES jalrabexChart (";
              fk += 				"sChartCode ";
              fk += 	")";
              s.Add(fk);   
      return s;
    }
      
 }
}
