using System.Data.SqlClient;
using System.Collections.Generic;

namespace JALRABEX.BusinessLayer
{
    /// <summary>
    /// CompanyPicture class object.
    /// </summary>
    /// <remarks>
    /// Using the CompanyPictureDC class for base, other methods are provided to make creating SQL tables and objects easier. 
    /// <para></para>
    /// <para>Table [jalrabexCompanyPicture] maps a Company Picture File object to the underlying DBMS jalrabexCompanyPicture table.</para> 
    /// <para>Date created: 20-Feb-2021 14:37</para> 
    /// </remarks>
    public class CompanyPicture : CompanyPictureDC
    {
        #region "Constructors "
        /// <summary>
        /// Constructor
        /// </summary>
        public CompanyPicture() : base() { }

        /// <summary>
        /// Constructor sets connection.
        /// </summary>
        /// <param name="cn">SqlConnection object to use.</param>
        public CompanyPicture(SqlConnection cn) : base(cn) { }
        #endregion

        #region "Table and constraint CREATE TABLE methods "
        /// <summary>
        /// Create a new instnace of the object's table using the 'CREATE TABLE' SQL command.
        /// </summary>
        /// <param name="cn">SqlConncetion object to use for the CREATE TABLE.</param>
        public static void CreateTable(SqlConnection cn)
        {
            // The table's foreign key is not part of this command. CreateForeignKey adds it
            // separately, once jalrabexCompany exists.
            VALNOLIAUtility.ExecuteNonQuery(CreateTableSQL(), cn);
        }

        /// <summary>
        /// The 'CREATE TABLE' SQL command as a string.
        /// </summary>
        public static string CreateTableSQL()
        {
            string str;
            str = "CREATE TABLE jalrabexCompanyPicture (";
            str = str + "[iPicture_id] int NOT NULL, ";
            // Type and length must match jalrabexCompany.sCompanyCode, or SQL Server rejects the
            // foreign key added by CreateForeignKey.
            str = str + "[sCompanyCode] nvarchar(4) NOT NULL, ";
            str = str + "[sPictureCode] nvarchar(50) NOT NULL, ";
            str = str + "[imgPicture] image NULL, ";
            str = str + "[sInsert_id] nvarchar(50) NULL, ";
            str = str + "[dtInsert_dt] datetime NULL, ";
            str = str + "[sLastUpdate_id] nvarchar(50) NULL, ";
            str = str + "[dtLastUpdate_dt] datetime NULL, ";
            str = str + "[iConcurrency_id] smallint NULL ";
            str = str + ", CONSTRAINT PK_jalrabexCompanyPicture PRIMARY KEY (";
            str = str + "iPicture_id ";
            str = str + ") ";
            // Each company can hold only one picture per sPictureCode.
            str = str + ", CONSTRAINT IX_jalrabexCompanyPicture UNIQUE (";
            str = str + "sCompanyCode, ";
            str = str + "sPictureCode ";
            str = str + ") ";
            str = str + ")";
            return str;
        }
        #endregion

        #region "Foreign Key ALTER TABLE methods "
        /// <summary>
        /// Create foeign key using the 'ALTER TABLE ... ADD CONSTRAINT' SQL command.
        /// </summary>
        /// <param name="cn">SqlConncetion object to use for the 'ALTER TABLE ... ADD CONSTRAINT' command.</param>
        public static void CreateForeignKey(SqlConnection cn)
        {
            List<string> sSQL = CreateForeignKeySQL();
            // Each list entry runs as its own ALTER command on cn, in list order.
            foreach (string sqlCmd in sSQL)
            {
                VALNOLIAUtility.ExecuteNonQuery(sqlCmd, cn);
            }
        }

        /// <summary>
        /// The 'ALTER TABLE ... ADD CONSTRAINT' SQL command as a List of string.
        /// </summary>
        public static List<string> CreateForeignKeySQL()
        {
            List<string> colSQL = new List<string>();
            string str;
            // SQL Server accepts this only if both tables already exist and
            // jalrabexCompany.sCompanyCode carries a primary key or unique constraint.
            str = "ALTER TABLE jalrabexCompanyPicture ADD CONSTRAINT FK_jalrabexCompanyPicture_jalrabexCompany FOREIGN KEY(";
            str = str + "sCompanyCode ";
            str = str + ") REFERENCES jalrabexCompany (";
            str = str + "sCompanyCode ";
            str = str + ")";
            colSQL.Add(str);
            return colSQL;
        }
        #endregion
    }
}
