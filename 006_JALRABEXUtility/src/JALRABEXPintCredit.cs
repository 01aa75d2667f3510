/*
 * Stores one credit count and expiry date per company, encrypted together as a single
 * "credit|yyyy-MM-dd" string in a table keyed by company code. Load reads the current company's
 * value back into the two fields. It falls back to 0 and 1900-01-01 when the table or row is
 * absent or when anything in reading or decoding fails. Save writes whatever the fields hold: it
 * creates the table on first use, otherwise deletes the company's existing rows, then inserts the
 * new encrypted value.
 */
using System;
using System.Web.Script.Serialization;
using JALRABEX.BusinessLayer;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Newtonsoft.Json;

namespace JALRABEX.Utility
{
    public class JALRABEXPintCredit
    {
        int iCredit = 0;
        /// <summary>
        /// 1900-01-01 is the default expiry, and Load restores it whenever it cannot read a stored
        /// value.
        /// </summary>
        DateTime dtExpire = new DateTime(1900, 1, 1);

        public int Credit { get { return iCredit; } set { iCredit = value; } }
        public DateTime ExpireDate { get { return dtExpire; } set { dtExpire = value; } }

        public JALRABEXPintCredit()
        {

        }

        public void Load()
        {
            try
            {
                // Checks the current schema for the table first, so a database that has never been
                // saved to reads as zero credit.
                string sql = "SELECT * FROM sys.tables where name = 'JALRABEXPintCredit' AND schema_id IN (SELECT SCHEMA_ID())";
                DataTable dt = JALRABEXUtility.getDataTable(sql, false);

                if (dt.Rows.Count == 0)
                {
                    iCredit = 0;
                    dtExpire = new DateTime(1900, 1, 1);
                }
                else
                {
                    // Single quotes in the company code are doubled, so O'B becomes 'O''B' inside
                    // the literal; only the first returned row is used.
                    sql = "SELECT * FROM [JALRABEXPintCredit] WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "'";
                    dt = JALRABEXUtility.getDataTable(sql, false);
                    if (dt.Rows.Count == 0)
                    {
                        iCredit = 0;
                        dtExpire = new DateTime(1900, 1, 1);
                    }
                    else
                    {
                        string setting = dt.Rows[0]["sPeppolCredit"].ToString();
                        // The decrypted text must hold the credit before the pipe and a date after
                        // it; a missing part or bad number throws into the catch below.
                        string[] val = JALRABEXEncrypt.Decrypt(setting).Split('|');
                        iCredit = Convert.ToInt32(val[0]);
                        dtExpire = Convert.ToDateTime(val[1]);
                    }
                }
            }
            catch
            {
                // Any failure in the queries, decryption, split or conversions resets both values
                // instead of propagating.
                iCredit = 0;
                dtExpire = new DateTime(1900, 1, 1);
            }

        }

        public void Save()
        {
            string sql = "SELECT * FROM sys.tables where name = 'JALRABEXPintCredit' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);

            if (dt.Rows.Count == 0)
            {
                // A newly created table is empty, so this branch needs no delete before the
                // insert.
                sql = "CREATE TABLE [JALRABEXPintCredit] ([sCompanyCode] [nvarchar](4) NOT NULL, [sPeppolCredit] [nvarchar](max) NOT NULL)";
                JALRABEXUtility.executeSqlQuery(sql);
            }
            else
            {
                SqlParameter[] delParam = {
                    new SqlParameter("company", CurrentAccess.sCompanyCode + "")
                };
                // Deleting first leaves exactly one row for the company after each save, which is
                // the row Load reads.
                JALRABEXUtility.executeSqlQuery("DELETE FROM [JALRABEXPintCredit] WHERE sCompanyCode = @company", delParam);
            }

            // Only the date part is written, so any time in ExpireDate is dropped and Load gets
            // midnight back.
            string sval = iCredit.ToString() + "|" + dtExpire.ToString("yyyy-MM-dd");
            sval = JALRABEXEncrypt.Encrypt(sval);

            SqlParameter[] param = {
                new SqlParameter("company", CurrentAccess.sCompanyCode + ""),
                new SqlParameter("setting", sval)
            };

            // The unnamed column list relies on the column order sCompanyCode, then sPeppolCredit,
            // as created above.
            JALRABEXUtility.executeSqlQuery("INSERT INTO [JALRABEXPintCredit] VALUES(@company, @setting)", param);
        }
    }
}
