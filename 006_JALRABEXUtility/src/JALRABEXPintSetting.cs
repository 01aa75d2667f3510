/*
 * Stores one company's network access settings (key, secret and participant ID) as a single
 * encrypted, '|'-separated string, in a table that Save creates on first use. Load reads the row
 * for CurrentAccess.sCompanyCode and fills the fields. It then sets the shared
 * CurrentAccess.isPeppolReady and isC5Ready flags, calling the remote service to check C5
 * activation; any failure along the way clears the fields and both flags. Save writes the current
 * field values back, replacing the company's earlier row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.Utility
{
    public class JALRABEXPintSetting
    {
        /// <summary>
        /// Empty until Load finds and decrypts a stored setting, and set back to empty whenever
        /// Load fails.
        /// </summary>
        string api_key = "";
        string api_secret = "";
        string peppol_id = "";
        bool peppol_c5 = false;

        public string ApiKey { get { return api_key; } set { api_key = value; } }
        public string ApiSecret { get { return api_secret; } set { api_secret = value; } }
        public string PeppolId { get { return peppol_id; } set { peppol_id = value; } }
        public bool PeppolC5 { get { return peppol_c5; } set { peppol_c5 = value; } }

        public JALRABEXPintSetting()
        {
        }

        /// <summary>
        /// A path that does not reach the return inside the inner try ends in the reset below. So a
        /// missing table, a missing row, a decrypt error, fewer than three '|' fields, or a failed
        /// token or activation call all leave empty fields and both flags false.
        /// </summary>
        public void Load()
        {
            try
            {
                // Checks that the table exists in the caller's default schema before querying it,
                // because Load can run before Save has ever created it.
                string sql = "SELECT * FROM sys.tables where name = 'JALRABEXPintSetting' AND schema_id IN (SELECT SCHEMA_ID())";
                DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                if (dt.Rows.Count != 0)
                {
                    sql = "SELECT * FROM [JALRABEXPintSetting] WHERE sCompanyCode = '" + ("" + CurrentAccess.sCompanyCode).Replace("'", "''") + "'";
                    dt = JALRABEXUtility.getDataTable(sql, false);
                    if (dt.Rows.Count != 0)
                    {
                        try
                        {
                            string setting = dt.Rows[0]["sPeppolSetting"].ToString();
                            string[] pints = JALRABEXEncrypt.Decrypt(setting).Split('|');
                            api_key = pints[0];
                            api_secret = pints[1];
                            peppol_id = pints[2];
                            // isPeppolReady is set before the remote calls; if GetToken or
                            // GetC5Activation throws, the catch below undoes it.
                            CurrentAccess.isPeppolReady = true;
                            NorsaVexDatapost bcp = new NorsaVexDatapost(api_key, api_secret);
                            bcp.GetToken();
                            bool c5 = bcp.GetC5Activation(peppol_id);
                            CurrentAccess.isC5Ready = c5;
                            return;
                        }
                        catch { }
                    }
                }
            }
            catch { }
            api_key = "";
            api_secret = "";
            peppol_id = "";
            peppol_c5 = false;
            CurrentAccess.isPeppolReady = false;
            CurrentAccess.isC5Ready = false;

        }

        public void Save()
        {
            string sql = "SELECT * FROM sys.tables where name = 'JALRABEXPintSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            // Creating the table and deleting the old row are alternatives, since a new table has
            // no row to remove. Delete-then-insert keeps at most one row per company written
            // through Save.
            if(dt.Rows.Count == 0)
            {
                sql = "CREATE TABLE [JALRABEXPintSetting] (" +
                    "[sCompanyCode] [nvarchar](4) NOT NULL, " +
                    "[sPeppolSetting] [nvarchar](max) NOT NULL)";
                JALRABEXUtility.executeSqlQuery(sql);
            }
            else
            {
                SqlParameter[] dps = {
                                     new SqlParameter("company", "" + CurrentAccess.sCompanyCode)
                                 };
                JALRABEXUtility.executeSqlQuery("DELETE FROM [JALRABEXPintSetting] WHERE sCompanyCode = @company", dps);
            }

            // Example: key "k", secret "s", ID "9999:AB" and PeppolC5 true give "k|s|9999:AB|1"
            // before encryption. A '|' inside any value would shift the fields that Load reads by
            // position.
            string setting = api_key + "|" + api_secret + "|" + peppol_id;
            if (peppol_c5)
                setting += "|1";
            else
                setting += "|0";
            setting = JALRABEXEncrypt.Encrypt(setting);
            SqlParameter[] sps = {
                                 new SqlParameter("company", "" + CurrentAccess.sCompanyCode),
                                 new SqlParameter("setting", setting)
                             };
            JALRABEXUtility.executeSqlQuery("INSERT INTO [JALRABEXPintSetting] VALUES(@company, @setting)", sps);
        }
        public bool Valid()
        {
            return true;
        }
    }
}
