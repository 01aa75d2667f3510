/*
 * Creates the jalrabexRPDtl2_Import table and its foreign key to jalrabexRP_Import by building SQL
 * text and passing each statement to VALNOLIAUtility.ExecuteNonQuery on the given connection.
 * CreateTable runs a single CREATE TABLE string, and CreateForeignKey runs a list of ALTER TABLE
 * strings, so the table must be created first. The SQL builders are public and static, so a caller
 * can read the text without needing a connection.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
namespace JALRABEX.BusinessLayer
{
    public class RPDtl2_Import : RPDtl2_ImportDC
    {
        public RPDtl2_Import() : base() { }
        /// <summary>
        /// Both constructors only forward to RPDtl2_ImportDC, so any connection handling lives in
        /// the base class.
        /// </summary>
        public RPDtl2_Import(SqlConnection cn) : base(cn) { }
        public static void CreateTable(SqlConnection cn)
        {
            // The statement is rebuilt on every call, and running it against a database that
            // already has the table fails, because CREATE TABLE does not replace an existing
            // table.
            VALNOLIAUtility.ExecuteNonQuery( CreateTableSQL(), cn);
        }
        public static string CreateTableSQL()
        {
            // Builds 23 columns. Only iRPDtl_id and iRP_id are NOT NULL, and every other column
            // accepts NULL.
            string sReturn = "CREATE TABLE jalrabexRPDtl2_Import (";
                            sReturn += "[iRPDtl_id]";
            sReturn += " int NOT NULL, ";
                            sReturn += "[iRP_id]";
            sReturn += " int NOT NULL, ";
                            sReturn += "[sCompanyCode]";
            sReturn += " nvarchar(4) NULL, ";
                            sReturn += "[sRPNum]";
            sReturn += " nvarchar(20) NULL, ";
                            sReturn += "[sRPDtlDescription]";
            sReturn += " nvarchar(1000) NULL, ";
                            sReturn += "[nRPDtlTAmt]";
            // numeric(14, 2) holds 12 digits before the point and 2 after, so 999999999999.99 is
            // the largest value. The T, A and L groups each repeat Amt, Gst and Total in this
            // type.
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlTGst]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlTTotal]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlAAmt]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlAGst]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlATotal]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlLAmt]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlLGst]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[nRPDtlLTotal]";
            sReturn += " numeric(14, 2) NULL, ";
                            sReturn += "[sChartCode]";
            sReturn += " nvarchar(10) NULL, ";
                            sReturn += "[sJobCode]";
            sReturn += " nvarchar(20) NULL, ";
                            sReturn += "[sTaxCode]";
            sReturn += " nvarchar(10) NULL, ";
                            sReturn += "[sRPChartTax]";
            sReturn += " nvarchar(20) NULL, ";
                            sReturn += "[sInsert_id]";
            sReturn += " nvarchar(50) NULL, ";
                            sReturn += "[dtInsert_dt]";
            sReturn += " datetime NULL, ";
                            sReturn += "[sLastUpdate_id]";
            sReturn += " nvarchar(50) NULL, ";
                            sReturn += "[dtLastUpdate_dt]";
            sReturn += " datetime NULL, ";
                            sReturn += "[iConcurrency_id]";
            // This last column has no trailing comma, because the constraint clause below supplies
            // its own leading comma. A column added after this one needs a comma added here.
            sReturn += " smallint NULL ";
										// The primary key on iRPDtl_id makes detail ids unique
										// across the whole table, not per iRP_id, so two parents
										// cannot share a detail id.
										sReturn += ", CONSTRAINT PK_jalrabexRPDtl2_Import PRIMARY KEY (";
				sReturn += "iRPDtl_id ";
				sReturn += ") ";
			sReturn += ")";
            return sReturn;
        }
        /// <summary>
        /// Must run after both this table and jalrabexRP_Import exist, or the ALTER TABLE fails.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            // Statements run in list order on the same connection.
            List<string> oSQL = CreateForeignKeySQL();
            foreach(string sSQL in oSQL)
                {
                    VALNOLIAUtility.ExecuteNonQuery( sSQL, cn);
                }
        }
        public static List<string> CreateForeignKeySQL()
        {
            List<string> oReturn = new List<string>();
            // Every iRP_id must match an existing jalrabexRP_Import row, so parent rows have to be
            // inserted before their detail lines.
            string sReturn = "ALTER TABLE jalrabexRPDtl2_Import ADD CONSTRAINT FK_jalrabexRPDtl2_Import_jalrabexRP_Import FOREIGN KEY(";
                                sReturn += "iRP_id ";
            sReturn += ") REFERENCES jalrabexRP_Import (";
             sReturn += "iRP_id ";
            sReturn += ")";
            // Only one ALTER TABLE is added, so the loop in CreateForeignKey runs once.
            oReturn.Add(sReturn);
            return oReturn;
        }
    }
}
