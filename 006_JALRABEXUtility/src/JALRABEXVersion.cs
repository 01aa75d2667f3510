using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Versions as "V" + four numbers: the program's (its assembly version), the database schema
    /// the program needs, the schema the database has (the one row of jalrabexDataBaseVersion,
    /// column [NorsaVex.AC.V10]) and the program version the database was last patched by.
    /// </summary>
    public static class JALRABEXVersion
    {
        private static Version AssemblyVersion()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(JALRABEXVersion).Assembly).GetName().Version;
        }

        /// <summary>"10.0.0.0"</summary>
        public static string getProductVersionString()
        {
            return AssemblyVersion().ToString();
        }

        /// <summary>"V10.0.0.0"</summary>
        public static string getProductVersion()
        {
            return "V" + getProductVersionString();
        }

        /// <summary>
        /// The schema version this program works with: its major version, "V10.0.0.0" for every
        /// 10.x program.
        /// </summary>
        public static string getDataBaseVersion()
        {
            return "V" + AssemblyVersion().Major + ".0.0.0";
        }

        /// <summary>
        /// The schema version stored in the database, "" when it cannot be read.
        /// </summary>
        public static string getActualDataBaseVersion()
        {
            try
            {
                DataTable dt = JALRABEXUtility.getDataSet("SELECT [NorsaVex.AC.V10] FROM jalrabexDataBaseVersion", false).Tables[0];
                return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        public static bool isCorrectDataBaseVersion()
        {
            return getActualDataBaseVersion() == getDataBaseVersion();
        }

        /// <summary>
        /// Compares two versions number by number; a leading "V" and missing parts are allowed
        /// ("V10.20.8" equals "10.20.8.0"), and text that is not a version counts as 0.0.0.0.
        /// Returns 1, 0 or -1.
        /// </summary>
        public static int CompareProductVersion(string sVersion1, string sVersion2)
        {
            return Math.Sign(Parse(sVersion1).CompareTo(Parse(sVersion2)));
        }

        private static Version Parse(string sVersion)
        {
            string[] parts = (sVersion ?? "").Trim().TrimStart('V', 'v').Split('.');
            int[] n = new int[4];
            for (int i = 0; i < 4 && i < parts.Length; i++)
                int.TryParse(parts[i], out n[i]);
            return new Version(n[0], n[1], n[2], n[3]);
        }

        /// <summary>
        /// The program version that last patched the database (JALRABEXPatch), kept in
        /// jalrabexProductVersion; "" before the first patch.
        /// </summary>
        public static string getProductVersionFromDataBase()
        {
            try
            {
                DataTable dt = JALRABEXUtility.getDataSet("SELECT sProductVersion FROM jalrabexProductVersion", false).Tables[0];
                return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString().Trim();
            }
            catch
            {
                return "";
            }
        }

        public static void setProductVersionToDataBase(string sVersion)
        {
            SqlParameter[] p = { new SqlParameter("@Version", sVersion) };
            try
            {
                JALRABEXUtility.getDataSet("SELECT sProductVersion FROM jalrabexProductVersion", false);
            }
            catch
            {
                JALRABEXUtility.executeSqlQuery("CREATE TABLE jalrabexProductVersion ([sProductVersion] nvarchar(50) NULL)");
            }
            JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexProductVersion");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexProductVersion (sProductVersion) VALUES (@Version)", p);
        }

        /// <summary>
        /// Starts the Starter the program was launched by (-E argument), which updates and restarts
        /// it; the caller closes the program.
        /// </summary>
        public static void UpdateNow()
        {
            string sStarter = CurrentAccess.sStarterLocation;
            if (sStarter != "" && File.Exists(sStarter))
                Process.Start(sStarter, CurrentAccess.sProfileArgs);
            else
                JALRABEXMessageBox.Show("The updater was not found. Please start the program from its launcher to update it.", "Update Now");
        }
    }
}
