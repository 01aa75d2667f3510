/*
 * Builds and runs the SQL Server DDL for the jalrabexDO table, and supplies the table's column
 * names and widths. DO produces one CREATE TABLE statement and a list of four ALTER TABLE
 * foreign-key statements. Its two static Create methods send these over a given SqlConnection
 * through VALNOLIAUtility.ExecuteNonQuery. Every column name in those statements is read from a
 * DODCSchema property, and the declared nvarchar widths repeat the DODCSchema MaxLength values, so
 * a changed column must be edited in both places. CreateTable must run before CreateForeignKey,
 * and the company, currency, employee and jalrabexBPLocation tables must already exist when the
 * keys are added.
 */
using System.Data.SqlClient;
using System.Data.Sql;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// Apart from two constructors that forward to DODC, every member declared here is static, so
    /// the DDL helpers can be called without an instance.
    /// </summary>
    public class DO : DODC
    {
        /// <summary>
        /// Adds nothing beyond the parameterless DODC constructor.
        /// </summary>
        public DO()
            : base()
        {
        }

        /// <summary>
        /// Hands the connection to DODC unchanged; this class keeps no field of its own for it.
        /// </summary>
        public DO(SqlConnection cn)
            : base(cn)
        {
        }

        /// <summary>
        /// Run this before CreateForeignKey, because every ALTER TABLE statement from
        /// CreateForeignKeySQL names jalrabexDO, and that table must exist by then.
        /// </summary>
        public static void CreateTable(SqlConnection cn)
        {
            // Sends the whole CREATE TABLE as one statement. If jalrabexDO already exists, SQL
            // Server rejects it.
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// Builds the statement by appending one column definition per line, each ending in ", ".
        /// The column order in the created table is therefore the order of these lines.
        /// </summary>
        public static string CreateTableSQL()
        {
            string sql;
            sql = "CREATE TABLE jalrabexDO (";
            // iDO_id is int NOT NULL with no IDENTITY or default, so every INSERT has to supply
            // it. The primary key added below rejects any value already in use.
            sql += "[" + DODCSchema.iDO_id + "] int NOT NULL, ";
            // The width of 4 must match sCompanyCodeMaxLength and the key column in
            // jalrabexCompany.
            sql += "[" + DODCSchema.sCompanyCode + "] nvarchar(4) NOT NULL, ";
            // Together with sCompanyCode, this column forms the unique key declared at the end of
            // the statement. Its width of 20 equals sDONumMaxLength.
            sql += "[" + DODCSchema.sDONum + "] nvarchar(20) NOT NULL, ";
            // dtDODate and dtPostDate are the only datetime columns declared NOT NULL; the other
            // two datetime columns allow NULL.
            sql += "[" + DODCSchema.dtDODate + "] datetime NOT NULL, ";
            sql += "[" + DODCSchema.sBPCode + "] nvarchar(20) NOT NULL, ";
            // All four location columns share the width of 10 given by their MaxLength properties,
            // and all four allow NULL.
            sql += "[" + DODCSchema.sBPLocationCode + "] nvarchar(10) NULL, ";
            sql += "[" + DODCSchema.sBPLocationCode2 + "] nvarchar(10) NULL, ";
            sql += "[" + DODCSchema.sBPLocationCode3 + "] nvarchar(10) NULL, ";
            sql += "[" + DODCSchema.sBPLocationCode4 + "] nvarchar(10) NULL, ";
            sql += "[" + DODCSchema.sDORef + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.sDOSubject + "] nvarchar(100) NULL, ";
            sql += "[" + DODCSchema.sEmployeeCode + "] nvarchar(20) NULL, ";
            // 4000 is the largest width SQL Server allows for nvarchar(n). Longer text needs a
            // type without a fixed width, such as the ntext used for sDODocuProperties.
            sql += "[" + DODCSchema.sDORemark + "] nvarchar(4000) NULL, ";
            sql += "[" + DODCSchema.sDOComment + "] nvarchar(4000) NULL, ";
            // The width of 3 must match sCurrencyCodeMaxLength and the key column in
            // jalrabexCurrency.
            sql += "[" + DODCSchema.sCurrencyCode + "] nvarchar(3) NOT NULL, ";
            // numeric(18, 6) keeps 6 digits after the point and 12 before it. For example, 1234.5
            // is stored as 1234.500000, and 0.1234567 is rounded to 0.123457 when stored.
            sql += "[" + DODCSchema.nDOExchange + "] numeric(18, 6) NOT NULL, ";
            // sDOPayTerm has the same width of 4 as the company code, but CreateForeignKeySQL adds
            // no foreign key for it.
            sql += "[" + DODCSchema.sDOPayTerm + "] nvarchar(4) NULL, ";
            sql += "[" + DODCSchema.sDOTerms + "] nvarchar(50) NULL, ";
            // isDOVoid and isDOInclusive are NOT NULL, so an INSERT must give them a value.
            // isPrintLH allows NULL and can therefore hold three states: 1, 0 or NULL.
            sql += "[" + DODCSchema.isDOVoid + "] bit NOT NULL, ";
            sql += "[" + DODCSchema.isDOInclusive + "] bit NOT NULL, ";
            sql += "[" + DODCSchema.isPrintLH + "] bit NULL, ";
            // ntext has no declared length, which is why sDODocuPropertiesMaxLength returns -1
            // instead of a width.
            sql += "[" + DODCSchema.sDODocuProperties + "] ntext NULL, ";
            sql += "[" + DODCSchema.sLayoutCode + "] nvarchar(10) NULL, ";
            sql += "[" + DODCSchema.sLayoutSize + "] nvarchar(10) NULL, ";
            sql += "[" + DODCSchema.sDocuTitle + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.sDocuRef1 + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.sDocuRef2 + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.sDocuRef3 + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.sDocuRef4 + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.sDocuRef5 + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.dtPostDate + "] datetime NOT NULL, ";
            // None of the trailing columns from here through iConcurrency_id has a default. Each
            // stays NULL unless an INSERT or UPDATE sets it.
            sql += "[" + DODCSchema.sInsert_id + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.dtInsert_dt + "] datetime NULL, ";
            sql += "[" + DODCSchema.sLastUpdate_id + "] nvarchar(50) NULL, ";
            sql += "[" + DODCSchema.dtLastUpdate_dt + "] datetime NULL, ";
            // The last column has no trailing comma; instead, each constraint clause below starts
            // with ", ". A new column added after this line therefore needs its own separator. A
            // smallint column holds values from -32768 to 32767.
            sql += "[" + DODCSchema.iConcurrency_id + "] smallint NULL ";
            // The constraint clauses name their columns without brackets, unlike the column
            // definitions above. This works because every DODCSchema name is a plain identifier.
            sql += ", CONSTRAINT PK_jalrabexDO PRIMARY KEY (";
            sql += DODCSchema.iDO_id + " ";
            sql += ") ";
            // The unique key allows one DO number per company. ('A1', '0001') and ('B2', '0001')
            // can both exist, but a second ('A1', '0001') is rejected.
            sql += ", CONSTRAINT IX_jalrabexDO UNIQUE (";
            sql += DODCSchema.sCompanyCode + ", ";
            sql += DODCSchema.sDONum + " ";
            sql += ") ";
            // Closes the parenthesis opened after the table name, around the column and constraint
            // list.
            sql += ")";
            return sql;
        }

        /// <summary>
        /// Sends the statements in list order on one connection. The loop has no exception handling
        /// of its own, so if a call throws, the statements after it are not sent.
        /// </summary>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sqlList = CreateForeignKeySQL();

            foreach (string sql in sqlList)
            {
                VALNOLIAUtility.ExecuteNonQuery(sql, cn);
            }
        }

        /// <summary>
        /// Returns four statements, one per referenced table. SQL Server accepts each one only if
        /// the referenced columns form a primary key or unique constraint in that table with
        /// matching types and lengths, and only if no existing row in jalrabexDO breaks it.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            List<string> sqlList = new List<string>();
            string sql;
            // This is a composite key: the pair (sBPCode, sBPLocationCode) must match one row in
            // jalrabexBPLocation. Because sBPLocationCode allows NULL, SQL Server does not check a
            // row where it is NULL. sBPLocationCode2 to 4 have no constraint at all.
            sql = "ALTER TABLE jalrabexDO ADD CONSTRAINT FK_jalrabexDO_jalrabexBPLocation FOREIGN KEY(";
            // The column order here must match the REFERENCES list below: sBPCode pairs with
            // sBPCode, and sBPLocationCode with sBPLocationCode.
            sql += DODCSchema.sBPCode + ", ";
            sql += DODCSchema.sBPLocationCode + " ";
            // The referenced column names are written as literals, not taken from DODCSchema.
            // Changing a DODCSchema string therefore alters only the jalrabexDO side of each key.
            sql += ")" + " REFERENCES jalrabexBPLocation (";
            sql += "sBPCode, ";
            sql += "sBPLocationCode ";
            sql += ")";
            sqlList.Add(sql);
            // sCompanyCode is NOT NULL, so, unlike the employee key, this constraint checks every
            // row against jalrabexCompany.
            sql = "ALTER TABLE jalrabexDO ADD CONSTRAINT FK_jalrabexDO_jalrabexCompany FOREIGN KEY(";
            sql += DODCSchema.sCompanyCode + " ";
            sql += ")" + " REFERENCES jalrabexCompany (";
            sql += "sCompanyCode ";
            sql += ")";
            sqlList.Add(sql);
            // The currency code is also NOT NULL, so every row needs a matching jalrabexCurrency
            // code.
            sql = "ALTER TABLE jalrabexDO ADD CONSTRAINT FK_jalrabexDO_jalrabexCurrency FOREIGN KEY(";
            sql += DODCSchema.sCurrencyCode + " ";
            sql += ")" + " REFERENCES jalrabexCurrency (";
            sql += "sCurrencyCode ";
            sql += ")";
            sqlList.Add(sql);
            // sEmployeeCode is nullable, so rows without an employee pass this check. Only
            // non-null codes must exist in jalrabexEmployee.
            sql = "ALTER TABLE jalrabexDO ADD CONSTRAINT FK_jalrabexDO_jalrabexEmployee FOREIGN KEY(";
            sql += DODCSchema.sEmployeeCode + " ";
            sql += ")" + " REFERENCES jalrabexEmployee (";
            sql += "sEmployeeCode ";
            sql += ")";
            sqlList.Add(sql);
            // A new list is built on each call, so a caller may change the returned list without
            // affecting later calls.
            return sqlList;
        }
    }

    /// <summary>
    /// Auto generated database schema and data dictionary helper class
    /// </summary>
    public class DODCSchema
    {
        /// <summary>
        /// All members are static, so an instance created here exposes nothing extra.
        /// </summary>
        public DODCSchema()
        {
        }

        /// <summary>
        /// Each name property returns the column name spelled exactly like the property itself. DO
        /// uses these strings in both the column definitions and the constraint column lists.
        /// </summary>
        public static string iDO_id
        {
            get
            {
                return "iDO_id";
            }
        }

        public static string sCompanyCode
        {
            get
            {
                return "sCompanyCode";
            }
        }

        public static string sDONum
        {
            get
            {
                return "sDONum";
            }
        }

        public static string dtDODate
        {
            get
            {
                return "dtDODate";
            }
        }

        public static string sBPCode
        {
            get
            {
                return "sBPCode";
            }
        }

        public static string sBPLocationCode
        {
            get
            {
                return "sBPLocationCode";
            }
        }

        public static string sBPLocationCode2
        {
            get
            {
                return "sBPLocationCode2";
            }
        }

        public static string sBPLocationCode3
        {
            get
            {
                return "sBPLocationCode3";
            }
        }

        public static string sBPLocationCode4
        {
            get
            {
                return "sBPLocationCode4";
            }
        }

        public static string sDORef
        {
            get
            {
                return "sDORef";
            }
        }

        public static string sDOSubject
        {
            get
            {
                return "sDOSubject";
            }
        }

        public static string sEmployeeCode
        {
            get
            {
                return "sEmployeeCode";
            }
        }

        public static string sDORemark
        {
            get
            {
                return "sDORemark";
            }
        }

        public static string sDOComment
        {
            get
            {
                return "sDOComment";
            }
        }

        public static string sCurrencyCode
        {
            get
            {
                return "sCurrencyCode";
            }
        }

        public static string nDOExchange
        {
            get
            {
                return "nDOExchange";
            }
        }

        public static string sDOPayTerm
        {
            get
            {
                return "sDOPayTerm";
            }
        }

        public static string sDOTerms
        {
            get
            {
                return "sDOTerms";
            }
        }

        public static string isDOVoid
        {
            get
            {
                return "isDOVoid";
            }
        }

        public static string isDOInclusive
        {
            get
            {
                return "isDOInclusive";
            }
        }

        public static string isPrintLH
        {
            get
            {
                return "isPrintLH";
            }
        }

        public static string sDODocuProperties
        {
            get
            {
                return "sDODocuProperties";
            }
        }

        public static string sLayoutCode
        {
            get
            {
                return "sLayoutCode";
            }
        }

        public static string sLayoutSize
        {
            get
            {
                return "sLayoutSize";
            }
        }

        public static string sDocuTitle
        {
            get
            {
                return "sDocuTitle";
            }
        }

        public static string sDocuRef1
        {
            get
            {
                return "sDocuRef1";
            }
        }

        public static string sDocuRef2
        {
            get
            {
                return "sDocuRef2";
            }
        }

        public static string sDocuRef3
        {
            get
            {
                return "sDocuRef3";
            }
        }

        public static string sDocuRef4
        {
            get
            {
                return "sDocuRef4";
            }
        }

        public static string sDocuRef5
        {
            get
            {
                return "sDocuRef5";
            }
        }

        public static string dtPostDate
        {
            get
            {
                return "dtPostDate";
            }
        }

        public static string sInsert_id
        {
            get
            {
                return "sInsert_id";
            }
        }

        public static string dtInsert_dt
        {
            get
            {
                return "dtInsert_dt";
            }
        }

        public static string sLastUpdate_id
        {
            get
            {
                return "sLastUpdate_id";
            }
        }

        public static string dtLastUpdate_dt
        {
            get
            {
                return "dtLastUpdate_dt";
            }
        }

        public static string iConcurrency_id
        {
            get
            {
                return "iConcurrency_id";
            }
        }

        /// <summary>
        /// Each MaxLength property gives the nvarchar width declared for its column in
        /// DO.CreateTableSQL. Columns of type int, datetime, numeric, bit and smallint return 0,
        /// because they have no character length.
        /// </summary>
        public static int iDO_idMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int sCompanyCodeMaxLength
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// A value longer than the returned width cannot be stored. With SQL Server's default
        /// ANSI_WARNINGS ON, a 21-character sDONum makes the INSERT fail instead of being cut to
        /// 20.
        /// </summary>
        public static int sDONumMaxLength
        {
            get
            {
                return 20;
            }
        }

        public static int dtDODateMaxLength
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// sBPCode is also the first column of the composite key into jalrabexBPLocation, so this
        /// width of 20 must match the sBPCode column there.
        /// </summary>
        public static int sBPCodeMaxLength
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// This length must match sBPLocationCode in jalrabexBPLocation for the composite key to
        /// hold.
        /// </summary>
        public static int sBPLocationCodeMaxLength
        {
            get
            {
                return 10;
            }
        }

        public static int sBPLocationCode2MaxLength
        {
            get
            {
                return 10;
            }
        }

        public static int sBPLocationCode3MaxLength
        {
            get
            {
                return 10;
            }
        }

        public static int sBPLocationCode4MaxLength
        {
            get
            {
                return 10;
            }
        }

        public static int sDORefMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int sDOSubjectMaxLength
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// This length must match sEmployeeCode in jalrabexEmployee.
        /// </summary>
        public static int sEmployeeCodeMaxLength
        {
            get
            {
                return 20;
            }
        }

        public static int sDORemarkMaxLength
        {
            get
            {
                return 4000;
            }
        }

        public static int sDOCommentMaxLength
        {
            get
            {
                return 4000;
            }
        }

        public static int sCurrencyCodeMaxLength
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Returns 0 although the column is numeric(18, 6); the precision and scale are recorded
        /// only in the DDL.
        /// </summary>
        public static int nDOExchangeMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int sDOPayTermMaxLength
        {
            get
            {
                return 4;
            }
        }

        public static int sDOTermsMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int isDOVoidMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int isDOInclusiveMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int isPrintLHMaxLength
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// A negative value, so it differs both from the 0 used for non-text columns and from the
        /// positive nvarchar widths.
        /// </summary>
        public static int sDODocuPropertiesMaxLength
        {
            get
            {
                return -1;
            }
        }

        public static int sLayoutCodeMaxLength
        {
            get
            {
                return 10;
            }
        }

        public static int sLayoutSizeMaxLength
        {
            get
            {
                return 10;
            }
        }

        public static int sDocuTitleMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int sDocuRef1MaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int sDocuRef2MaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int sDocuRef3MaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int sDocuRef4MaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int sDocuRef5MaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int dtPostDateMaxLength
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The width of 50 matches the nvarchar(50) declared for sInsert_id, and
        /// sLastUpdate_idMaxLength below returns the same.
        /// </summary>
        public static int sInsert_idMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int dtInsert_dtMaxLength
        {
            get
            {
                return 0;
            }
        }

        public static int sLastUpdate_idMaxLength
        {
            get
            {
                return 50;
            }
        }

        public static int dtLastUpdate_dtMaxLength
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 because the column is smallint and has no character length.
        /// </summary>
        public static int iConcurrency_idMaxLength
        {
            get
            {
                return 0;
            }
        }
    }
}
