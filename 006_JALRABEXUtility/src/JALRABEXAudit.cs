/*
 * Checks for, validates and builds the audit store; keeps the backup settings row in
 * jalrabexDBSystem in step between the audit and main databases; and appends rows to the audit
 * log. Nearly every method branches on CurrentAccess.isHosting. In hosting mode, tables are named
 * with CurrentAccess.sTablePrefix and mostly reached through JALRABEXAzure. Otherwise a separate
 * audit database, named by JALRABEXDataBaseConnection, is addressed with three-part names through
 * JALRABEXUtility. CreateAuditDataBase builds the tables that the setDBSystem, getDBSystem and
 * InsertAuditInfo methods later read and write. SQL is assembled by string concatenation, and free
 * text such as user, type, location, name and description goes through sqlText first.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace JALRABEX.Utility
{
    /// <summary>
    /// All members are static and the class keeps no fields; shared state such as the hosting flag,
    /// the user id and the audit switch is read from CurrentAccess on each call.
    /// </summary>
    public class JALRABEXAudit
    {
        //----------------------------------------------------------
        // AUDIT DATABASE SETTING
        //----------------------------------------------------------
        public static bool isAuditDataBaseExist()
        {
            // Any exception, including a failed lookup, is reported as "absent", so a connection
            // problem reads the same as a missing database.
            try
            {
                // Hosting mode has no separate audit database to find, so existence is assumed and
                // the table check is left to isAuditDataBaseVaild.
                if (CurrentAccess.isHosting) return true;
                // Check Audit DataBase Is Exist or not.
                string sSQL = "SELECT * FROM master.dbo.sysdatabases " +
                    "WHERE name='" + JALRABEXDataBaseConnection.getAuditDataBaseName().Replace("[", "").Replace("]", "") + "'";
                // The query above strips brackets because sysdatabases.name holds the bare name,
                // e.g. "[AuditDB]" is compared as "AuditDB"; one or more matching rows means the
                // database exists.
                DataTable dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];
                if (dt.Rows.Count == 0) return false; 
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Validates structure by selecting every row of each table and probing the expected column
        /// names. DataColumnCollection returns null for a name it cannot find, so reading
        /// ColumnName then throws and the catch returns false. When only a case-insensitive match
        /// exists, the indexer returns that column and the exact comparison rejects it.
        /// </summary>
        public static bool isAuditDataBaseVaild()
        {
            if (CurrentAccess.isHosting)
            {
                try
                {
                    // In hosting mode the tables are found by prefix, e.g. prefix "C1" reads
                    // [C1_jalrabexAuditDataBaseVersion].
                    DataTable dt = JALRABEXAzure.getAuditDataTable("SELECT * FROM [" + CurrentAccess.sTablePrefix +  "_jalrabexAuditDataBaseVersion]");
                    // Only the presence of the version column is tested; no stored value is read.
                    if (dt.Columns["NorsaVex.AC.V10"].ColumnName != "NorsaVex.AC.V10") return false;
                    // Extra columns in the audit table are not rejected; only these nine must be
                    // present.
                    dt = JALRABEXAzure.getAuditDataTable("SELECT * FROM [" + CurrentAccess.sTablePrefix + "_jalrabexAudit]");
                    if (dt.Columns["iAudit_id"].ColumnName != "iAudit_id") return false;
                    if (dt.Columns["sAuditUser"].ColumnName != "sAuditUser") return false;
                    if (dt.Columns["dtAuditDate"].ColumnName != "dtAuditDate") return false;
                    if (dt.Columns["sAdjDescription"].ColumnName != "sAdjDescription") return false;
                    if (dt.Columns["sInsert_id"].ColumnName != "sInsert_id") return false;
                    if (dt.Columns["dtInsert_dt"].ColumnName != "dtInsert_dt") return false;
                    if (dt.Columns["sLastUpdate_id"].ColumnName != "sLastUpdate_id") return false;
                    if (dt.Columns["dtLastUpdate_dt"].ColumnName != "dtLastUpdate_dt") return false;
                    if (dt.Columns["iConcurrency_id"].ColumnName != "iConcurrency_id") return false;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                // Check Audit DataBase Structure.
                string sSQL = "";
                try
                {
                    // The audit name is used exactly as returned, possibly bracketed, e.g.
                    // [AuditDB].dbo.jalrabexAuditDataBaseVersion.
                    sSQL = "SELECT * FROM " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAuditDataBaseVersion";
                    DataTable dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];
                    if (dt.Columns["NorsaVex.AC.V10"].ColumnName != "NorsaVex.AC.V10") return false;
                    sSQL = "SELECT * FROM " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAudit";
                    dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];
                    if (dt.Columns["iAudit_id"].ColumnName != "iAudit_id") return false;
                    if (dt.Columns["sAuditUser"].ColumnName != "sAuditUser") return false;
                    if (dt.Columns["dtAuditDate"].ColumnName != "dtAuditDate") return false;
                    if (dt.Columns["sAdjDescription"].ColumnName != "sAdjDescription") return false;
                    if (dt.Columns["sInsert_id"].ColumnName != "sInsert_id") return false;
                    if (dt.Columns["dtInsert_dt"].ColumnName != "dtInsert_dt") return false;
                    if (dt.Columns["sLastUpdate_id"].ColumnName != "sLastUpdate_id") return false;
                    if (dt.Columns["dtLastUpdate_dt"].ColumnName != "dtLastUpdate_dt") return false;
                    if (dt.Columns["iConcurrency_id"].ColumnName != "iConcurrency_id") return false;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Statements run in order with no existence checks and no try/catch, so an exception from
        /// any of them reaches the caller after the earlier ones have already run. Only the
        /// non-hosting path can return false, and only when the data file folder is unknown, before
        /// anything has been created.
        /// </summary>
        public static bool CreateAuditDataBase()
        {
            if (CurrentAccess.isHosting)
            {
                // Hosting creates the three tables in the current database under the prefix; the
                // primary key constraint names carry the prefix as well, since constraint names
                // must be unique within a schema.
                string sSQL = "CREATE TABLE [" + CurrentAccess.sTablePrefix + "_jalrabexAuditDataBaseVersion] ([NorsaVex.AC.V10] [nvarchar](50) NULL) ON [PRIMARY]";
                JALRABEXAzure.ExecuteAuditNonQuery(sSQL);
                sSQL = "CREATE TABLE [" + CurrentAccess.sTablePrefix + "_jalrabexAudit] ([iAudit_id] [int] NOT NULL,[sAuditUser] [nvarchar](50) NOT NULL,[dtAuditDate] [datetime] NOT NULL,[sAdjDescription] [nvarchar](4000) NULL,[sInsert_id] [varchar](50) NULL,[dtInsert_dt] [datetime] NULL,[sLastUpdate_id] [varchar](50) NULL,[dtLastUpdate_dt] [datetime] NULL,[iConcurrency_id] [smallint] NULL,CONSTRAINT [PK_" + CurrentAccess.sTablePrefix + "_jalrabexAudit] PRIMARY KEY CLUSTERED ([iAudit_id] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]";
                JALRABEXAzure.ExecuteAuditNonQuery(sSQL);
                sSQL = "CREATE TABLE [" + CurrentAccess.sTablePrefix + "_jalrabexDBSystem] ([iDBSystem_id] [int] NOT NULL,[isBackupEnable] [bit] NOT NULL,[iBackupNum] [int] NULL,[sBackupType] [nvarchar](1) NULL,[sBackupLocation] [nvarchar](1000) NULL,[sBackupName] [nvarchar](100) NULL,[sBackupDate] [datetime] NULL,[isBackupExit] [bit] NULL,[sInsert_id] [varchar](50) NULL,[dtInsert_dt] [datetime] NULL,[sLastUpdate_id] [varchar](50) NULL,[dtLastUpdate_dt] [datetime] NULL,[iConcurrency_id] [smallint] NULL,CONSTRAINT [PK_" + CurrentAccess.sTablePrefix + "_jalrabexDBSystem] PRIMARY KEY CLUSTERED ([iDBSystem_id] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]";
                JALRABEXAzure.ExecuteAuditNonQuery(sSQL);
            }
            else
            {
                // The audit database's files are placed in the same folder as the current
                // database's data file; an empty location stops here with nothing created.
                string sLoc = getDataBaseLocation();
                if (sLoc == "") return false;
                string sDB = JALRABEXDataBaseConnection.getAuditDataBaseName();
                // Strips one pair of surrounding brackets for the logical and physical file names,
                // e.g. "[AuditDB]" becomes "AuditDB", while CREATE DATABASE keeps the name as
                // returned; an empty name makes Substring throw.
                if (sDB.Substring(0, 1) + sDB.Substring(sDB.Length - 1) == "[]") sDB = sDB.Substring(1, sDB.Length - 2);
                // E.g. folder C:\Data\ plus AuditDB gives C:\Data\AuditDB, so the files become
                // AuditDB.mdf and AuditDB_1.ldf.
                sLoc = sLoc + sDB;
                string sCommand = "";
                sCommand = "CREATE DATABASE " + JALRABEXDataBaseConnection.getAuditDataBaseName() + " ON  PRIMARY( NAME = N'" + sDB + "', FILENAME = N'" + sLoc + ".mdf' , SIZE = 50176KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB ) LOG ON ( NAME = N'" + sDB + "_log', FILENAME = N'" + sLoc + "_1.ldf' , SIZE = 199296KB , MAXSIZE = 2048GB , FILEGROWTH = 10%)";
                JALRABEXUtility.executeSqlQuery(sCommand);
                // Three-part names make these tables land in the new audit database whichever
                // database the connection is currently using.
                string s = "CREATE TABLE " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAuditDataBaseVersion ([NorsaVex.AC.V10] [nvarchar](50) NULL) ON [PRIMARY]";
                JALRABEXUtility.executeSqlQuery(s);

                // In this branch the constraint names are unprefixed, unlike in the hosting
                // branch.
                s = "CREATE TABLE " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAudit ([iAudit_id] [int] NOT NULL,[sAuditUser] [nvarchar](50) NOT NULL,[dtAuditDate] [datetime] NOT NULL,[sAdjDescription] [nvarchar](4000) NULL,[sInsert_id] [varchar](50) NULL,[dtInsert_dt] [datetime] NULL,[sLastUpdate_id] [varchar](50) NULL,[dtLastUpdate_dt] [datetime] NULL,[iConcurrency_id] [smallint] NULL,CONSTRAINT [PK_jalrabexAudit] PRIMARY KEY CLUSTERED ([iAudit_id] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]";
                JALRABEXUtility.executeSqlQuery(s);

                s = "CREATE TABLE " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexDBSystem ([iDBSystem_id] [int] NOT NULL,[isBackupEnable] [bit] NOT NULL,[iBackupNum] [int] NULL,[sBackupType] [nvarchar](1) NULL,[sBackupLocation] [nvarchar](1000) NULL,[sBackupName] [nvarchar](100) NULL,[sBackupDate] [datetime] NULL,[isBackupExit] [bit] NULL,[sInsert_id] [varchar](50) NULL,[dtInsert_dt] [datetime] NULL,[sLastUpdate_id] [varchar](50) NULL,[dtLastUpdate_dt] [datetime] NULL,[iConcurrency_id] [smallint] NULL,CONSTRAINT [PK_jalrabexDBSystem] PRIMARY KEY CLUSTERED ([iDBSystem_id] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]";
                JALRABEXUtility.executeSqlQuery(s);
            }
            return true;
        }
        /// <summary>
        /// Copies backup settings in one direction. If the audit database has a settings row, it
        /// overwrites the main database's row; otherwise the main database's row seeds the audit
        /// database. Returns false only when neither database has a row; hosting mode does nothing
        /// and returns true.
        /// </summary>
        public static bool SyncDBSystemTable()
        {
            if (CurrentAccess.isHosting)
            {
            }
            else
            {
                string sAuditDB = JALRABEXDataBaseConnection.getAuditDataBaseName();
                // The main database name is bracketed here before getDBSystem splices it into a
                // three-part name; the audit name is used as returned.
                string sNormalDB = "[" + JALRABEXDataBaseConnection.getDataBaseName() + "]";
                DataRow drAuditDB = getDBSystem(sAuditDB);
                if (drAuditDB == null)
                {
                    DataRow drNormalDB = getDBSystem(sNormalDB);
                    if (drNormalDB == null) return false;
                    // sBackupDate is not copied, because this setDBSystem overload writes only the
                    // enable flag, count, type, location and name; iBackupNum travels as text and
                    // is turned back into a number inside setDBSystem.
                    setDBSystem(sAuditDB, JALRABEXConvert.ToBoolean(drNormalDB["isBackupEnable"]),
                        drNormalDB["iBackupNum"].ToString(), drNormalDB["sBackupType"].ToString(),
                        drNormalDB["sBackupLocation"].ToString(), drNormalDB["sBackupName"].ToString());
                }
                else setDBSystem(sNormalDB, JALRABEXConvert.ToBoolean(drAuditDB["isBackupEnable"]),
                    drAuditDB["iBackupNum"].ToString(), drAuditDB["sBackupType"].ToString(),
                    drAuditDB["sBackupLocation"].ToString(), drAuditDB["sBackupName"].ToString());
            }
            return true;
        }
        /// <summary>
        /// Prefers the audit database's row and falls back to the main database's row; hosting mode
        /// keeps no settings row here and returns null.
        /// </summary>
        public static DataRow getDBSystem()
        {
            if (CurrentAccess.isHosting)
            {
                return null;
            }
            else
            {
                string sAuditDB = JALRABEXDataBaseConnection.getAuditDataBaseName();
                string sNormalDB = "[" + JALRABEXDataBaseConnection.getDataBaseName() + "]";
                DataRow dr = getDBSystem(sAuditDB);
                if (dr == null) dr = getDBSystem(sNormalDB);
                return dr;
            }
        }
        /// <summary>
        /// Reads the row with the lowest iDBSystem_id. A missing table, a bad name or any other
        /// error also yields null, so callers cannot tell absence from failure.
        /// </summary>
        public static DataRow getDBSystem(string sDB)
        {
            try
            {
                string sSQL = "SELECT TOP 1 * FROM " + sDB + ".dbo.jalrabexDBSystem ORDER BY iDBSystem_id";
                DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
                if (ds.Tables[0].Rows.Count < 1) return null;
                return ds.Tables[0].Rows[0];
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Shortcut that writes the settings into the audit database.
        /// </summary>
        public static bool setDBSystem(bool isEnable, string sDay, string sType, string sLoc, string sName)
        {
            string sDB = JALRABEXDataBaseConnection.getAuditDataBaseName();
            return setDBSystem(sDB, isEnable, sDay, sType, sLoc, sName);
        }
        /// <summary>
        /// Insert-or-update. When getDBSystem returns null, which includes a failed read, a row
        /// with id 1 is inserted; otherwise the UPDATE, which has no WHERE clause, rewrites every
        /// row and increments iConcurrency_id.
        /// </summary>
        public static bool setDBSystem(string sDB, bool isEnable, string sDay, string sType, string sLoc, string sName)
        {
            string sSQL; string sEnable;
            // The flag becomes the SQL bit literal 1 or 0.
            if (isEnable) sEnable = "1"; else sEnable = "0";
            if (getDBSystem(sDB) == null)
            {
                sSQL = "INSERT INTO " + sDB + ".dbo.jalrabexDBSystem (iDBSystem_id, isBackupEnable, iBackupNum, sBackupType, sBackupLocation, sBackupName, isBackupExit, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) ";
                // sDay passes through ToDecimal, so "7" is written as 7; the insert fills both the
                // insert and the last-update columns with the current user and time, sets
                // isBackupExit to 1 and starts iConcurrency_id at 1.
                sSQL = sSQL + "VALUES(1, " + sEnable + ", " + JALRABEXConvert.ToDecimal(sDay).ToString() + ", '" + sqlText(sType) + "', '" + sqlText(sLoc) + "', '" + sqlText(sName) + "', 1, '" + sqlText(CurrentAccess.sUserId) + "', '" + JALRABEXDate.NowFormatted() + "', '" + sqlText(CurrentAccess.sUserId) + "', '" + JALRABEXDate.NowFormatted() + "', 1) ";
            }
            else
            {
                sSQL = "UPDATE " + sDB + ".dbo.jalrabexDBSystem SET ";
                sSQL = sSQL + "isBackupEnable = " + sEnable + ", ";
                sSQL = sSQL + "iBackupNum = " + JALRABEXConvert.ToDecimal(sDay).ToString() + ", ";
                sSQL = sSQL + "sBackupType = '" + sqlText(sType) + "', ";
                sSQL = sSQL + "sBackupLocation = '" + sqlText(sLoc) + "', ";
                sSQL = sSQL + "sBackupName = '" + sqlText(sName) + "', ";
                sSQL = sSQL + "sLastUpdate_id = '" + sqlText(CurrentAccess.sUserId) + "', ";
                sSQL = sSQL + "dtLastUpdate_dt = '" + JALRABEXDate.NowFormatted() + "', ";
                sSQL = sSQL + "iConcurrency_id = iConcurrency_id + 1 ";
            }
            JALRABEXUtility.executeSqlQuery(sSQL);
            return true;
        }
        /// <summary>
        /// Overload for recording a backup run. Both branches write isBackupEnable = 0 and store
        /// sDateTime in sBackupDate, and otherwise follow the same insert-or-update path as the
        /// overload above.
        /// </summary>
        public static bool setDBSystem(string sDB, string sDay, string sType, string sLoc, string sName, string sDateTime)
        {
            string sSQL;
            if (getDBSystem(sDB) == null)
            {
                sSQL = "INSERT INTO " + sDB + ".dbo.jalrabexDBSystem (iDBSystem_id, isBackupEnable, sBackupDate, iBackupNum, sBackupType, sBackupLocation, sBackupName, isBackupExit, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) ";
                sSQL = sSQL + "VALUES(1, 0, '" + sqlText(sDateTime) + "', " + JALRABEXConvert.ToDecimal(sDay).ToString() + ", '" + sqlText(sType) + "', '" + sqlText(sLoc) + "', '" + sqlText(sName) + "', 1, '" + sqlText(CurrentAccess.sUserId) + "', '" + JALRABEXDate.NowFormatted() + "', '" + sqlText(CurrentAccess.sUserId) + "', '" + JALRABEXDate.NowFormatted() + "', 1) ";
            }
            else
            {
                sSQL = "UPDATE " + sDB + ".dbo.jalrabexDBSystem SET ";
                sSQL = sSQL + "isBackupEnable = 0, ";
                sSQL = sSQL + "sBackupDate = '" + sqlText(sDateTime) + "', ";
                sSQL = sSQL + "iBackupNum = " + JALRABEXConvert.ToDecimal(sDay).ToString() + ", ";
                sSQL = sSQL + "sBackupType = '" + sqlText(sType) + "', ";
                sSQL = sSQL + "sBackupLocation = '" + sqlText(sLoc) + "', ";
                sSQL = sSQL + "sBackupName = '" + sqlText(sName) + "', ";
                sSQL = sSQL + "sLastUpdate_id = '" + sqlText(CurrentAccess.sUserId) + "', ";
                sSQL = sSQL + "dtLastUpdate_dt = '" + JALRABEXDate.NowFormatted() + "', ";
                sSQL = sSQL + "iConcurrency_id = iConcurrency_id + 1 ";
            }
            JALRABEXUtility.executeSqlQuery(sSQL);
            return true;
        }
        /// <summary>
        /// Stamps today's date as yyyy-MM-dd on every row of the audit database's settings table;
        /// it never inserts, so an empty table stays empty, and it does not check hosting mode.
        /// </summary>
        public static bool setLastBackupDate()
        {
            string sAuditDB = JALRABEXDataBaseConnection.getAuditDataBaseName();
            string sSQL = "UPDATE " + sAuditDB + ".dbo.jalrabexDBSystem SET sBackupDate = '" + JALRABEXDate.Now().ToString("yyyy-MM-dd") + "'";
            JALRABEXUtility.executeSqlQuery(sSQL);
            return true;
        }
        /// <summary>
        /// Asks SQL Server for the current database's rows file (type 0 in sys.master_files) and
        /// returns its folder with the trailing backslash, e.g. C:\Data\Main.mdf gives C:\Data\. A
        /// path without a backslash gives Substring(0, 0), which is "".
        /// </summary>
        private static string getDataBaseLocation()
        {
            if (!CurrentAccess.isHosting)
            {
                string sSQL = @"SELECT physical_name AS current_file_location FROM sys.master_files WHERE database_id = DB_ID() AND type = 0";
                DataTable dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];
                // Only the row access and the path handling are guarded; an exception from the
                // query above reaches the caller, while a missing row is caught and falls through
                // to "".
                try 
                { 
                    string sPath = dt.Rows[0]["current_file_location"].ToString();
                    return sPath.Substring( 0, sPath.LastIndexOf("\\") + 1);
                }
                catch 
                {
                    //do nothing.
                }
            }
            return "";
        }
        /// <summary>
        /// Does nothing unless auditing is enabled. The next id is the current maximum plus one,
        /// e.g. a maximum of 41 gives 42. MAX always returns one row, so the Rows.Count check
        /// passes on an empty table too; the id then comes from converting that row's NULL and
        /// adding one.
        /// </summary>
        public static void InsertAuditInfo(string sUser, string sDate, string sDescription)
        {
            if (!CurrentAccess.isAuditEnable) return;
            string sSQL;
            if (CurrentAccess.isHosting)
            {
                int iIndex = 1;
                DataTable dtRowCount = JALRABEXUtility.getDataTable("SELECT MAX(iAudit_id) AS iAudit_id FROM [jalrabexAudit] ", false);
                if (dtRowCount.Rows.Count != 0) iIndex = JALRABEXConvert.ToInt32(dtRowCount.Rows[0]["iAudit_id"]) + 1;
                sSQL = "INSERT INTO [jalrabexAudit] ";
                sSQL += "(iAudit_id, sAuditUser, dtAuditDate, sAdjDescription, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) ";
                // sUser and sDate also fill the insert and last-update columns, and
                // iConcurrency_id starts at 1.
                sSQL = sSQL + "VALUES (" + iIndex.ToString() + ", '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sDescription) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', 1)";
                JALRABEXUtility.executeSqlQuery(sSQL);
            }
            else
            {
                string sAuditDB = JALRABEXDataBaseConnection.getAuditDataBaseName();
                int iIndex = 1;
                sSQL = "SELECT MAX(iAudit_id) AS iAudit_id FROM " + sAuditDB + ".dbo.jalrabexAudit ";
                DataTable dtRowCount = JALRABEXUtility.getDataTable(sSQL, false);
                if (dtRowCount.Rows.Count != 0) iIndex = JALRABEXConvert.ToInt32(dtRowCount.Rows[0]["iAudit_id"]) + 1;
                sSQL = "INSERT INTO " + sAuditDB + ".dbo.jalrabexAudit ";
                sSQL += "(iAudit_id, sAuditUser, dtAuditDate, sAdjDescription, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) ";
                sSQL = sSQL + "VALUES (" + iIndex.ToString() + ", '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sDescription) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', 1)";
                JALRABEXUtility.executeSqlQuery(sSQL);
            }
        }
        /// <summary>
        /// Variant for a caller that already holds an open SqlCommand and has chosen the id: no MAX
        /// lookup is done, the command's text is overwritten, and it is executed at once, so
        /// exceptions from ExecuteNonQuery propagate.
        /// </summary>
        public static void InsertAuditInfo(string sUser, string sDate, string sDescription, SqlCommand cmd, int iIndex)
        {
            if (!CurrentAccess.isAuditEnable) return;
            string sSQL;
            if (CurrentAccess.isHosting)
            {
                sSQL = "INSERT INTO [jalrabexAudit] ";
                sSQL += "(iAudit_id, sAuditUser, dtAuditDate, sAdjDescription, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) ";
                sSQL = sSQL + "VALUES (" + iIndex.ToString() + ", '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sDescription) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', 1)";
                cmd.CommandText = sSQL;
                cmd.ExecuteNonQuery();
            }
            else
            {
                sSQL = "INSERT INTO " + JALRABEXDataBaseConnection.getAuditDataBaseName() + ".dbo.jalrabexAudit ";
                sSQL += "(iAudit_id, sAuditUser, dtAuditDate, sAdjDescription, sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id) ";
                sSQL = sSQL + "VALUES (" + iIndex.ToString() + ", '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sDescription) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', '" + sqlText(sUser) + "', '" + sqlText(sDate) + "', 1)";
                cmd.CommandText = sSQL;
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Doubles single quotes so the text fits inside a quoted literal, e.g. O'Neil becomes
        /// O''Neil; null stays null, and since concatenating null adds nothing, an empty literal ''
        /// is written.
        /// </summary>
        private static string sqlText(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }
    }
}
