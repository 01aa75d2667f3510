/*
 * Brings a SQL Server database up to the tables, columns, roles, function and tax rows the
 * application expects, using steps chosen from the version stored in the database. PatchDatabase
 * reads that version once and calls each step whose comparison with it is positive, in the order
 * written. Most steps first probe the catalog (sys.tables, sys.columns, sys.objects, sysobjects)
 * or look up a role or tax row, and then create, alter or insert only what is missing. The methods
 * share no fields and reach the database through JALRABEXUtility helpers or business objects built
 * on CurrentAccess.cnPublic. Three tax steps read XML files under CurrentAccess.sBinPath and write
 * each code through the Tax object.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Data;
using System.Xml;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// Declares no fields, so no state carries from one step to the next. Each method builds its
    /// own queries and business objects, which lets one step run alone as long as the tables it
    /// reads already exist.
    /// </summary>
    public class JALRABEXPatch
    {
        /// <summary>
        /// Steps run in ascending version order, and later steps depend on earlier ones.
        /// Patch_10_21_9_8 writes sTaxPeppol, which Patch_10_21_1_29 adds. Patch_10_26_5_8 reads
        /// jalrabexRecurCredit, which Patch_10_24_10_2 or Patch_10_26_4_2 creates. Keep new steps
        /// at the end and in version order. The method always returns true. An exception from any
        /// step outside the first block propagates to the caller, and the steps after it do not
        /// run.
        /// </summary>
        public bool PatchDatabase()
        {
            // sVer is read once before any step runs. Every comparison below therefore uses the
            // version stored at entry, and nothing a step does during this call changes which
            // later steps run.
            string sVer = JALRABEXVersion.getProductVersionFromDataBase();

            // The five checks share one try block. If one throws, the checks after it in the block
            // are skipped for this call and the exception is discarded, but the numbered steps
            // below still run. For example, a failing CRM table creation skips checkFunction and
            // checkColumn.
            if (JALRABEXVersion.CompareProductVersion("V10.20.8.20", sVer) > 0)
            {
                try
                {
                    // Roles are inserted one by one, so a later failure in this block does not
                    // remove roles that were already added.
                    checkSystemRole();
                    // When checkTable creates jalrabexSystemLock or jalrabexChequeWizard, it also
                    // seeds them in the same pass.
                    checkTable();
                    checkTableCRM();
                    checkFunction();
                    // checkColumn absorbs its own ALTER failures. A probe query that throws would
                    // still end the block here.
                    checkColumn();
                }
                catch
                {
                }
            }

            // Each step runs when CompareProductVersion returns a positive value for its label and
            // sVer. Most steps probe before they change anything, so running one again normally
            // has no effect. The exceptions are Patch_10_21_1_29, which rewrites sTaxPeppol on
            // every row; Patch_10_25_9_8, which drops and recreates jalrabexC5Recon;
            // Patch_10_26_4_2, which resets the Email credit; and the tax steps, which rewrite
            // every code they list.
            if (JALRABEXVersion.CompareProductVersion("V10.20.10.8", sVer) > 0) Patch_10_20_10_8();
            if (JALRABEXVersion.CompareProductVersion("V10.21.1.29", sVer) > 0) Patch_10_21_1_29();
            if (JALRABEXVersion.CompareProductVersion("V10.21.9.8", sVer) > 0) Patch_10_21_9_8();
            if (JALRABEXVersion.CompareProductVersion("V10.22.9.1", sVer) > 0) Patch_10_22_8_22();
            if (JALRABEXVersion.CompareProductVersion("V10.22.12.9", sVer) > 0) Patch_10_22_12_9();
            if (JALRABEXVersion.CompareProductVersion("V10.23.2.1", sVer) > 0) Patch_10_23_2_1();
            if (JALRABEXVersion.CompareProductVersion("V10.23.9.1", sVer) > 0) Patch_10_23_9_1();
            if (JALRABEXVersion.CompareProductVersion("V10.24.2.22", sVer) > 0) Patch_10_24_2_22();
            if (JALRABEXVersion.CompareProductVersion("V10.24.10.2", sVer) > 0) Patch_10_24_10_2();
            if (JALRABEXVersion.CompareProductVersion("V10.25.2.20", sVer) > 0) Patch_10_25_2_20();
            if (JALRABEXVersion.CompareProductVersion("V10.25.4.29", sVer) > 0) Patch_10_25_4_29();
            if (JALRABEXVersion.CompareProductVersion("V10.25.8.5", sVer) > 0) Patch_10_25_8_5();
            if (JALRABEXVersion.CompareProductVersion("V10.25.8.20", sVer) > 0) Patch_10_25_8_20();
            if (JALRABEXVersion.CompareProductVersion("V10.25.9.8", sVer) > 0) Patch_10_25_9_8();
            if (JALRABEXVersion.CompareProductVersion("V10.25.9.14", sVer) > 0) Patch_10_25_9_17();
            if (JALRABEXVersion.CompareProductVersion("V10.26.1.26", sVer) > 0) Patch_10_26_1_26();
            if (JALRABEXVersion.CompareProductVersion("V10.26.4.2", sVer) > 0) Patch_10_26_4_2();
            if (JALRABEXVersion.CompareProductVersion("V10.26.5.8", sVer) > 0) Patch_10_26_5_8();


            return true;
        }
        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each apostrophe,
        /// and turns null into an empty string. For example, a'b becomes a''b, so that '...' +
        /// sqlQuote(v) + '...' stays one literal. Only the statements that embed tax data use it.
        /// The table and column names in this class are fixed strings.
        /// </summary>
        private static string sqlQuote(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Inserts each built-in role that is missing, matched by sRoleId. A role that already
        /// exists is not touched, so changing a display name in the array does not reach databases
        /// that already hold that role.
        /// </summary>
        private void checkSystemRole()
        {
            // The two arrays are paired by index, so sRoleID[i] gets sRoleName[i]. Keep them the
            // same length and in the same order. If sRoleName is shorter, the loop throws
            // IndexOutOfRangeException, and PatchDatabase's first block swallows it and skips
            // every check after this one.
            string[] sRoleID = new string[] { "SYSADMIN", "DOCADMIN", "MGTDASH", "SALEDASH", "F5SUBMIT", "GSTADMIN" };
            string[] sRoleName = new string[] { "System Administrator", "Document Layout Administrator", "Management Dashboard", "Sales Dashboard", "GST F5 Submitter", "GST Administrator" };

            for (int i = 0; i < sRoleID.Length; i++)
            {
                // A fresh Role is used for each id. Open with the sRoleId filter selects that id,
                // and Read returning false means no row exists yet.
                Role role = new Role(CurrentAccess.cnPublic);
                role.sRoleId = sRoleID[i];
                role.WhereFilter = RoleDC.WhereFilters.sRoleId;
                role.Open(false);
                if (!role.Read())
                {
                    role.sRoleId = sRoleID[i];
                    role.sRoleName = sRoleName[i];
                    role.sInsert_id = "jalrabexDeveloper";
                    // The insert date is a date-only string in yyyy-MM-dd form, so no time of day
                    // is stored. The last-update date is copied from it, which gives a new role
                    // matching audit dates.
                    role.dtInsert_dt = DateTime.Now.ToString("yyyy-MM-dd");
                    role.sLastUpdate_id = "jalrabexDeveloper";
                    role.dtLastUpdate_dt = role.dtInsert_dt;
                    // Every insert in this class starts its row at concurrency id 1.
                    role.iConcurrency_id = 1;
                    role.Insert();
                }
            }
        }
        /// <summary>
        /// Creates each listed table that is missing from the caller's default schema, then seeds
        /// the tables that need a starting row. Existing tables are never altered, so a column
        /// change to one of these tables needs its own step.
        /// </summary>
        private void checkTable()
        {
            // Each name except jalrabexRecur needs a matching case in getSqlQuery. An unknown name
            // yields an empty statement.
            string[] sTableList = new string[] { "jalrabexRecur", "jalrabexSystemLock", "jalrabexChequeWizard", "jalrabexPrice", "jalrabexAudit", "jalrabexGSTSubmission", "jalrabexTaxChart", "jalrabexReminder" };

            foreach (string sTable in sTableList)
            {
                // jalrabexPrice is created only for licences with the multi-price module. It is
                // picked up on a later start only if this step runs again.
                if (sTable == "jalrabexPrice" && !JALRABEXLicenseClient.LicenseData.hasMultiPriceModule)
                {
                    continue;
                }

                // SCHEMA_ID() with no argument returns the caller's default schema. A table with
                // the same name in another schema does not count as present, and this step creates
                // it again in the default schema.
                string sSQL = "SELECT * FROM sys.tables where name = '" + sTable + "' AND schema_id IN (SELECT SCHEMA_ID())";
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                // No row means the table is absent from the default schema. Only in that case is
                // it created and seeded.
                if (dt.Rows.Count == 0)
                {
                    // jalrabexRecur has no DDL in getSqlQuery. Its own class creates it.
                    if (sTable == "jalrabexRecur")
                        Recur.CreateTable(CurrentAccess.cnPublic);
                    else
                        JALRABEXUtility.executeSqlQuery(getSqlQuery(sTable));

                    // Seeding happens only in the same pass that creates the table. An existing
                    // jalrabexSystemLock therefore keeps its rows, and the cheque settings are not
                    // downloaded again.
                    if (sTable == "jalrabexSystemLock")
                        JALRABEXUtility.executeSqlQuery("INSERT INTO [jalrabexSystemLock] (iLockId) VALUES(1)");
                    else if (sTable == "jalrabexChequeWizard")
                        JALRABEXUtility.downloadChequeSetting();
                }
            }
        }
        /// <summary>
        /// Returns the CREATE TABLE text for a name coming from checkTable. The CRLF pieces only
        /// split the statement into lines, and SQL Server treats them as whitespace.
        /// </summary>
        private string getSqlQuery(string table)
        {
            switch (table)
            {
                case "jalrabexSystemLock":
                    // iLockId is the only column the key covers. checkTable inserts the row with
                    // iLockId 1 right after creating the table, and dtLockDate starts as NULL.
                    return  "CREATE TABLE [jalrabexSystemLock](" + "\r\n" +
                            "  [iLockId] [int] NOT NULL," + "\r\n" +
                            "  [dtLockDate] [datetime] NULL," + "\r\n" +
                            "  CONSTRAINT [PK_jalrabexSystemLock] PRIMARY KEY CLUSTERED" + "\r\n" +
                            "  ([iLockId] ASC )" + "\r\n" +
                            "  WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)" + "\r\n" +
                            ")";
                case "jalrabexChequeWizard":
                    // Keyed by iCW_id. The NOT NULL country, bank, currency and description
                    // columns must be filled on every insert. TEXTIMAGE_ON places the ntext layout
                    // column on the PRIMARY filegroup with the rest of the table.
                    return "CREATE TABLE [jalrabexChequeWizard](" + "\r\n" +
                            "  [iCW_id] [int] NOT NULL," + "\r\n" +
                            "  [sCWCountry] [nvarchar](100) NOT NULL," + "\r\n" +
                            "  [sCWBank] [nvarchar](100) NOT NULL," + "\r\n" +
                            "  [sCWCurrency] [nvarchar](100) NOT NULL," + "\r\n" +
                            "  [sCWDescription] [nvarchar](100) NOT NULL," + "\r\n" +
                            "  [sChequeLayout] [ntext] NULL," + "\r\n" +
                            "  [sInsert_id] [nvarchar](50) NULL," + "\r\n" +
                            "  [dtInsert_dt] [datetime] NULL," + "\r\n" +
                            "  [sLastUpdate_id] [nvarchar](50) NULL," + "\r\n" +
                            "  [dtLastUpdate_dt] [datetime] NULL," + "\r\n" +
                            "  [iConcurrency_id] [smallint] NULL," + "\r\n" +
                            "  CONSTRAINT [PK_jalrabexChequeWizard] PRIMARY KEY CLUSTERED" + "\r\n" +
                            "  ([iCW_id] ASC )" + "\r\n" +
                            "  WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" + "\r\n" +
                            ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                case "jalrabexPrice":
                    // Only iPrice_id, sItemCode and sCompanyCode are NOT NULL. Partner, job,
                    // currency, quantities and amounts may be NULL. numeric(18, 6) keeps six
                    // decimal places, so 12.5 is stored as 12.500000, and up to twelve digits fit
                    // before the point.
                    return  "CREATE TABLE [jalrabexPrice] (" + "\r\n" +
                            "  [iPrice_id] [int] NOT NULL," + "\r\n" +
                            "  [sItemCode] [nvarchar](50) NOT NULL," + "\r\n" +
                            "  [sCompanyCode] [nvarchar](4) NOT NULL," + "\r\n" +
                            "  [sBPCode] [nvarchar](20) NULL," + "\r\n" +
                            "  [sJobCode] [nvarchar](20) NULL," + "\r\n" +
                            "  [sCurrencyCode] [nvarchar](3) NULL," + "\r\n" +
                            "  [nMinQty] [numeric](18, 6) NULL," + "\r\n" +
                            "  [nMaxQty] [numeric](18, 6) NULL," + "\r\n" +
                            "  [nItemDtlCost] [numeric](18, 6) NULL," + "\r\n" +
                            "  [nItemDtlPrice] [numeric](18, 6) NULL," + "\r\n" +
                            "  [nItemDtlPriceTax] [numeric](18, 6) NULL," + "\r\n" +
                            "  [sInsert_id] [varchar](50) NULL," + "\r\n" +
                            "  [dtInsert_dt] [datetime] NULL," + "\r\n" +
                            "  [sLastUpdate_id] [varchar](50) NULL," + "\r\n" +
                            "  [dtLastUpdate_dt] [datetime] NULL," + "\r\n" +
                            "  [iConcurrency_id] [smallint] NULL," + "\r\n" +
                            "  CONSTRAINT [PK_jalrabexPrice] PRIMARY KEY CLUSTERED (" + "\r\n" +
                            "    [iPrice_id] ASC" + "\r\n" +
                            "  ) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" + "\r\n" +
                            ") ON [PRIMARY]";
                case "jalrabexAudit":
                    // A row needs its key, user and audit date. sAdjDescription holds up to 4000
                    // characters, the largest fixed nvarchar length.
                    return  "CREATE TABLE [jalrabexAudit] (" + "\r\n" +
                            "  [iAudit_id] [int] NOT NULL," + "\r\n" +
                            "  [sAuditUser] [nvarchar](50) NOT NULL," + "\r\n" +
                            "  [dtAuditDate] [datetime] NOT NULL," + "\r\n" +
                            "  [sAdjDescription] [nvarchar](4000) NULL," + "\r\n" +
                            "  [sInsert_id] [varchar](50) NULL," + "\r\n" +
                            "  [dtInsert_dt] [datetime] NULL," + "\r\n" +
                            "  [sLastUpdate_id] [varchar](50) NULL," + "\r\n" +
                            "  [dtLastUpdate_dt] [datetime] NULL," + "\r\n" +
                            "  [iConcurrency_id] [smallint] NULL," + "\r\n" +
                            "  CONSTRAINT [PK_jalrabexAudit] PRIMARY KEY CLUSTERED (" + "\r\n" +
                            "    [iAudit_id] ASC" + "\r\n" +
                            "  ) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]" + "\r\n" +
                            "  ) ON [PRIMARY]";
                case "jalrabexGSTSubmission":
                    // No primary key is declared, so duplicate rows for the same company, period
                    // and type are accepted. sSubmitData and sSubmitResult are NOT NULL
                    // nvarchar(max), so an insert must pass at least an empty string for each.
                    return "CREATE TABLE [jalrabexGSTSubmission] (" + "\r\n" +
                            "  [sCompanyCode] [nvarchar](4) NOT NULL," + "\r\n" +
                            "  [dtSubmitDate] [datetime] NOT NULL," + "\r\n" +
                            "  [sSubmitPeriod] [nvarchar](25) NOT NULL," + "\r\n" +
                            "  [sSubmitType] [nvarchar](3) NOT NULL," + "\r\n" +
                            "  [iSubmitCC] [int] NOT NULL," + "\r\n" +
                            "  [iSubmitTC] [int] NOT NULL," + "\r\n" +
                            "  [isSubmitSuccess] [bit] NOT NULL," + "\r\n" +
                            "  [sSubmitData] [nvarchar](max) NOT NULL," + "\r\n" +
                            "  [sSubmitResult] [nvarchar](max) NOT NULL" + "\r\n" +
                            ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                case "jalrabexTaxChart":
                    // No key is declared, so the same company, chart and tax code triple may
                    // appear more than once. Chart codes are limited to 20 characters and tax
                    // codes to 10.
                    return "CREATE TABLE [jalrabexTaxChart](" + "\r\n" +
                      "  [sCompanyCode] [nvarchar](4) NOT NULL," + "\r\n" +
                      "  [sChartCode] [nvarchar](20) NOT NULL," + "\r\n" +
                      "  [sTaxCode] [nvarchar](10) NOT NULL" + "\r\n" +
                      ") ON [PRIMARY]";
                case "jalrabexReminder":
                    // No key is declared, and sReminderPeriod holds at most two characters.
                    return "CREATE TABLE [jalrabexReminder](" + "\r\n" +
                      "  [sCompanyCode] [nvarchar](4) NOT NULL," + "\r\n" +
                      "  [sReminderPeriod] [nvarchar](2) NOT NULL" + "\r\n" +
                      ") ON [PRIMARY]";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Runs only for licences with the CRM module. Each missing CRM table is created through
        /// its own class's CreateTable, in the order listed. Unlike checkTable, the probe uses
        /// sysobjects by name alone, so an object of any type or schema with that name counts as
        /// present and its table is not created.
        /// </summary>
        private void checkTableCRM()
        {
            if (JALRABEXLicenseClient.LicenseData.hasCRMModule)
            {
                string sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexCampaign'";
                DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

                // An exception from any CreateTable here propagates to PatchDatabase's first
                // block. It skips the remaining CRM tables as well as checkFunction and
                // checkColumn.
                if (dt.Rows.Count == 0)
                    Campaign.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexCampaignType'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    CampaignType.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexTaskStatus'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    TaskStatus.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexNoteType'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    NoteType.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexLeadsStatus'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    LeadsStatus.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexLeadsTask'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    LeadsTask.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexLeadsNote'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    LeadsNote.CreateTable(CurrentAccess.cnPublic);

                sSQL = "SELECT name FROM sysobjects WHERE name = 'jalrabexLeads'";
                dt = JALRABEXUtility.getDataTable(sSQL, false);

                if (dt.Rows.Count == 0)
                    Leads.CreateTable(CurrentAccess.cnPublic);
            }
        }
        /// <summary>
        /// Creates jalrabexChartDescription2 only when it is absent. An existing function is never
        /// altered or replaced.
        /// </summary>
        private void checkFunction()
        {
            // OBJECT_ID resolves the two-part name in dbo. Any object with that name, not only a
            // function, makes the count non-zero and ends the method.
            string sSQL = "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[jalrabexChartDescription2]')";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count != 0)
                return;

            // The function text is built on one line. Each fragment ends with a space so that the
            // tokens stay separate when the fragments are joined.
            sSQL = "CREATE FUNCTION [dbo].[jalrabexChartDescription2] ";
            sSQL += "(";
            sSQL += "@CODE NVARCHAR(10), ";
            sSQL += "@COMPANY NVARCHAR(10)";
            sSQL += ") ";
            sSQL += "RETURNS NVARCHAR(50) ";
            sSQL += "AS ";
            sSQL += "BEGIN ";
            sSQL += "DECLARE @NAME1 NVARCHAR(50) ";
            sSQL += "SET @NAME1 = (SELECT TOP 1 sChartDescription FROM jalrabexChart WHERE sChartCode = @CODE) ";
            sSQL += "DECLARE @NAME2 NVARCHAR(50) ";
            // The cheque description is matched on both the chart code and the company, while the
            // chart description above is matched on the chart code alone.
            sSQL += "SET @NAME2 = (SELECT TOP 1 sDescription FROM jalrabexCheque WHERE sChartCode = @CODE AND sCompanyCode = @COMPANY) ";
            sSQL += "DECLARE @NAME NVARCHAR(100) ";
            // ISNULL turns a missing part into '', and LTRIM/RTRIM remove the joining space when
            // one side is empty. For example, NAME1 'Cash' with NAME2 NULL gives 'Cash ', which is
            // trimmed to 'Cash'. If both parts are NULL, the result is ''.
            sSQL += "SET @NAME = LTRIM(RTRIM(ISNULL(@NAME1, '') + ' ' + ISNULL(@NAME2, ''))) ";
            sSQL += "RETURN @NAME ";
            sSQL += "END ";

            JALRABEXUtility.executeSqlQuery(sSQL);
        }
        /// <summary>
        /// Adds the company and UEN columns to jalrabexRPDtl2 and jalrabexPCDtl.
        /// </summary>
        private void checkColumn()
        {
            // Only sRPDtlCompany is probed. The ALTER adds it together with sRPDtlUEN in one
            // statement, so the two columns are added or missing together.
            string sSQL = "SELECT * FROM sys.columns WHERE name = 'sRPDtlCompany' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexRPDtl2' AND schema_id IN (SELECT SCHEMA_ID()))";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    // A failing ALTER is swallowed, and the jalrabexPCDtl check still runs. One
                    // case is a jalrabexRPDtl2 table missing from the default schema, where the
                    // probe finds no column and the ALTER has no table to change.
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexRPDtl2] ADD sRPDtlCompany nvarchar(50) NULL, sRPDtlUEN nvarchar(50) NULL");
                }
                catch
                {
                }
            }

            // Same pattern for jalrabexPCDtl. Only sPCDtlCompany is probed, and sPCDtlUEN is added
            // alongside it.
            sSQL = "SELECT * FROM sys.columns WHERE name = 'sPCDtlCompany' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexPCDtl' AND schema_id IN (SELECT SCHEMA_ID()))";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexPCDtl] ADD sPCDtlCompany nvarchar(50) NULL, sPCDtlUEN nvarchar(50) NULL");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Inserts each tax from JALRABEXTaxList as a new row. Its chart code is copied from the
        /// existing TX7 or SR7 tax, and its flags and XML properties are decoded from TaxBox.
        /// </summary>
        private void checkTaxCode()
        {
            string sOtherProperties = "";
            string tmpTx = "";
            string tmpSv = "";

            string tmpDate = JALRABEXDate.NowFormatted();

            // Both chart codes are read before any insert. If either lookup throws, a message box
            // is shown and the method returns without inserting anything.
            try
            {
                tmpTx = VALNOLIAUtility.ExecuteScalar("SELECT sChartCode FROM [jalrabexTax] WHERE sTaxCode = 'TX7'", CurrentAccess.cnPublic).ToString();
                tmpSv = VALNOLIAUtility.ExecuteScalar("SELECT sChartCode FROM [jalrabexTax] WHERE sTaxCode = 'SR7'", CurrentAccess.cnPublic).ToString();
            }
            catch
            {
                JALRABEXMessageBox.Show("New tax code will not be added due to missing standard tax code SR7/TX7", "Patch");
                return;
            }

            var iRag = new JALRABEXTaxList();
            // Each entry becomes a fresh Tax object, and nothing checks whether the code already
            // exists. An insert that fails is swallowed below, and the loop moves on to the next
            // entry.
            foreach (var tmpTR in iRag.Taxes)
            {
                JALRABEXTax iSP = tmpTR;

                Tax tax = new Tax(CurrentAccess.cnPublic);
                tax.dtInsert_dt = tmpDate;
                tax.sInsert_id = "";
                tax.dtLastUpdate_dt = tmpDate;
                tax.sLastUpdate_id = "";

                // sTaxIras is also filled from TaxCode, so both columns hold the same code on
                // these rows.
                tax.sTaxCode = iSP.TaxCode;
                tax.sTaxType = iSP.TaxType;
                tax.sTaxIras = iSP.TaxCode;
                tax.sTaxDescription = iSP.TaxDescription;
                tax.nTaxPercent = (decimal)iSP.TaxRate;
                // Type "I" takes the TX7 chart and type "O" takes the SR7 chart. Any other type
                // leaves sChartCode at whatever the new object holds.
                if (tax.sTaxType == "I")
                    tax.sChartCode = tmpTx;
                else if (tax.sTaxType == "O")
                    tax.sChartCode = tmpSv;

                // TaxBox is a list of tokens separated by '|'. For example, "1|D|PG" sets isTaxSR
                // and isTaxDisallow, writes SameChart as True and turns on the prescribed-tax
                // block. Tokens with no branch, such as "4", are ignored.
                string[] tmpBox = iSP.TaxBox.Split('|');
                // All eight flags are cleared first, so only tokens present in TaxBox can set any
                // of them.
                tax.isTaxSR = tax.isTaxZR = tax.isTaxES = tax.isTaxTP = tax.isTaxOT = tax.isTaxIT = tax.isTaxSS = tax.isTaxDisallow = false;
                bool tri = false;

                bool tmpF5RV = false;
                bool tmpRC = false;
                bool tmpES = false;
                bool tmpPG = false;
                bool tmpRG = false;
                // Token "14" sets tmpRC, which is written as ReverseCharge, while token "RC" sets
                // tmpRG, which is written as ReverseGST. Token "13" becomes F5Revenue and "15"
                // becomes DigitalServices.
                foreach (string tmpStr in tmpBox)
                {
                    if (tmpStr == "1")
                        tax.isTaxSR = true;
                    else if (tmpStr == "2")
                        tax.isTaxZR = true;
                    else if (tmpStr == "3")
                        tax.isTaxES = true;
                    else if (tmpStr == "5")
                        tax.isTaxTP = true;
                    else if (tmpStr == "6")
                        tax.isTaxOT = true;
                    else if (tmpStr == "7")
                        tax.isTaxIT = true;
                    else if (tmpStr == "9")
                        tax.isTaxSS = true;
                    else if (tmpStr == "D")
                    {
                        // "D" is the only token that sets two values: the isTaxDisallow flag and
                        // tri, which becomes the SameChart element.
                        tax.isTaxDisallow = true;
                        tri = true;
                    }
                    else if (tmpStr == "13")
                        tmpF5RV = true;
                    else if (tmpStr == "14")
                        tmpRC = true;
                    else if (tmpStr == "15")
                        tmpES = true;
                    else if (tmpStr == "PG")
                        tmpPG = true;
                    else if (tmpStr == "RC")
                        tmpRG = true;
                }

                // sOtherProperties is rebuilt from "<Properties>" for each tax, so no element
                // carries over from the previous entry. Each element goes on its own
                // CRLF-separated line, and every boolean element is written, either True or False.
                sOtherProperties = "<Properties>";
                if (tri)
                    sOtherProperties = sOtherProperties + "\r\n" + "<SameChart>True</SameChart>";
                else
                    sOtherProperties = sOtherProperties + "\r\n" + "<SameChart>False</SameChart>";

                if (tmpF5RV)
                    sOtherProperties = sOtherProperties + "\r\n" + "<F5Revenue>True</F5Revenue>";
                else
                    sOtherProperties = sOtherProperties + "\r\n" + "<F5Revenue>False</F5Revenue>";

                if (tmpRC)
                    sOtherProperties = sOtherProperties + "\r\n" + "<ReverseCharge>True</ReverseCharge>";
                else
                    sOtherProperties = sOtherProperties + "\r\n" + "<ReverseCharge>False</ReverseCharge>";

                if (tmpES)
                    sOtherProperties = sOtherProperties + "\r\n" + "<DigitalServices>True</DigitalServices>";
                else
                    sOtherProperties = sOtherProperties + "\r\n" + "<DigitalServices>False</DigitalServices>";

                if (tmpPG)
                {
                    // When the prescribed block is on, it names the fixed input code TXCA and
                    // output code SRCA-C. When it is off, both elements are written empty.
                    sOtherProperties = sOtherProperties + "\r\n" + "<PrescribedTax>True</PrescribedTax>" + "\r\n" +
                        "<PrescribedInputTax>TXCA</PrescribedInputTax>" + "\r\n" +
                        "<PrescribedOutputTax>SRCA-C</PrescribedOutputTax>";
                }
                else
                {
                    sOtherProperties = sOtherProperties + "\r\n" + "<PrescribedTax>False</PrescribedTax>" + "\r\n" +
                        "<PrescribedInputTax></PrescribedInputTax>" + "\r\n" +
                        "<PrescribedOutputTax></PrescribedOutputTax>";
                }

                if (tmpRG)
                {
                    // The reverse block follows the same rule: it names TXRC-TS and SRRC when on,
                    // and writes both elements empty when off.
                    sOtherProperties = sOtherProperties + "\r\n" + "<ReverseGST>True</ReverseGST>" + "\r\n" +
                        "<ReverseInputTax>TXRC-TS</ReverseInputTax>" + "\r\n" +
                        "<ReverseOutputTax>SRRC</ReverseOutputTax>";
                }
                else
                {
                    sOtherProperties = sOtherProperties + "\r\n" + "<ReverseGST>False</ReverseGST>" + "\r\n" +
                        "<ReverseInputTax></ReverseInputTax>" + "\r\n" +
                        "<ReverseOutputTax></ReverseOutputTax>";
                }

                sOtherProperties = sOtherProperties + "\r\n" + "</Properties>";

                tax.sOtherProperties = sOtherProperties;
                tax.iConcurrency_id = 1;
                // A failed Insert is discarded for that tax only.
                try
                {
                    tax.Insert();
                }
                catch
                {
                }
            }
        }

        #region "patch"
        /// <summary>
        /// Adds the sPeppolData column to jalrabexIV, jalrabexSI and jalrabexCD. Each table is
        /// checked and altered independently, so a failure on one does not stop the others.
        /// </summary>
        private void Patch_10_20_10_8()
        {
            // The probe looks for the column by name inside jalrabexIV in the default schema. No
            // row means the column is missing, or the whole table is, in which case the ALTER
            // fails and the catch absorbs it.
            string sSQL = "SELECT * FROM sys.columns WHERE name = 'sPeppolData' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexIV' AND schema_id IN (SELECT SCHEMA_ID()))";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexIV] ADD sPeppolData nvarchar(MAX) NULL");
                }
                catch
                {
                }
            }

            sSQL = "SELECT * FROM sys.columns WHERE name = 'sPeppolData' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexSI' AND schema_id IN (SELECT SCHEMA_ID()))";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexSI] ADD sPeppolData nvarchar(MAX) NULL");
                }
                catch
                {
                }
            }

            sSQL = "SELECT * FROM sys.columns WHERE name = 'sPeppolData' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexCD' AND schema_id IN (SELECT SCHEMA_ID()))";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexCD] ADD sPeppolData nvarchar(MAX) NULL");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Adds sTaxPeppol to jalrabexTax and derives it from sTaxIras.
        /// </summary>
        private void Patch_10_21_1_29()
        {
            // The ALTER runs only when the column is missing. If it fails, the UPDATE below names
            // a column that does not exist and throws out of PatchDatabase, so the later steps do
            // not run.
            string sSQL = "SELECT * FROM sys.columns WHERE name = 'sTaxPeppol' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexTax' AND schema_id IN (SELECT SCHEMA_ID()))";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexTax] ADD sTaxPeppol nvarchar(10) NULL");
                }
                catch
                {
                }
            }

            // The UPDATE has no WHERE clause, so each run rewrites sTaxPeppol on every tax row
            // from its current sTaxIras. Pairs of codes collapse to one value: 'TX' gives 'SR',
            // 'TXCA' gives 'SRCA-S' and 'NR' gives 'NG'. Any code not listed becomes '', and so
            // does NULL, which matches no WHEN.
            sSQL = "UPDATE [jalrabexTax] SET sTaxPeppol = (CASE sTaxIras " +
                "WHEN 'SR' THEN 'SR' " +
                "WHEN 'TX' THEN 'SR' " +
                "WHEN 'SRCA-S' THEN 'SRCA-S' " +
                "WHEN 'TXCA' THEN 'SRCA-S' " +
                "WHEN 'SRCA-C' THEN 'SRCA-C' " +
                "WHEN 'ZR' THEN 'ZR' " +
                "WHEN 'ZP' THEN 'ZR' " +
                "WHEN 'ES33' THEN 'ES33' " +
                "WHEN 'TX-ESS' THEN 'ES33' " +
                "WHEN 'ESN33' THEN 'ESN33' " +
                "WHEN 'TX-N33' THEN 'ESN33' " +
                "WHEN 'DS' THEN 'DS' " +
                "WHEN 'IM' THEN 'DS' " +
                "WHEN 'OS' THEN 'OS' " +
                "WHEN 'OP' THEN 'OS' " +
                "WHEN 'NR' THEN 'NG' " +
                "WHEN 'SROVR' THEN 'SROVR' " +
                "WHEN 'SRRC' THEN 'SRRC' " +
                "ELSE '' END)";
            JALRABEXUtility.executeSqlQuery(sSQL);
        }
        /// <summary>
        /// Renames TX7 in sTaxIras to TX and sets sTaxPeppol to SR, the same value the
        /// Patch_10_21_1_29 mapping gives for TX. The SELECT only decides whether to attempt the
        /// change. The UPDATE's own WHERE limits it to those rows.
        /// </summary>
        private void Patch_10_21_9_8()
        {
            string sSQL = "SELECT * FROM [jalrabexTax] WHERE sTaxIras = 'TX7'";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count > 0)
            {
                try
                {
                    // A failure is swallowed, and the TX7 rows keep their old values.
                    JALRABEXUtility.executeSqlQuery("UPDATE [jalrabexTax] SET sTaxIras = 'TX', sTaxPeppol = 'SR' WHERE sTaxIras = 'TX7'");
                }
                catch
                {
                }
            }
        }

        #region "UOM"
        /// <summary>
        /// Creates jalrabexItemUOM and adds sUOMCode to the document detail tables and their _Log
        /// tables.
        /// </summary>
        private void Patch_10_22_8_22()
        {
            // Creating the table is not wrapped in a try. A failed CREATE therefore throws out of
            // PatchDatabase before any sUOMCode column is added.
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexItemUOM' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                sSQL = "CREATE TABLE [jalrabexItemUOM] (";
                sSQL = sSQL + "\r\n" + "[iUOM_id] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sItemCode] [nvarchar](50) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMCode] [nvarchar](20) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMDescription] [nvarchar](1000) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMUnit] [nvarchar](20) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[nUOMBaseQty] [numeric](18, 6) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[nUOMPrice] [numeric](18, 6) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMRefText1] [nvarchar](1000) NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMRefText2] [nvarchar](1000) NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMRefText3] [nvarchar](1000) NULL, ";
                sSQL = sSQL + "\r\n" + "[sUOMRefText4] [nvarchar](1000) NULL, ";
                sSQL = sSQL + "\r\n" + "[nUOMRefValue1] [numeric](18, 6) NULL, ";
                sSQL = sSQL + "\r\n" + "[nUOMRefValue2] [numeric](18, 6) NULL, ";
                // The key is iUOM_id alone, so the table accepts two rows for the same item and
                // UOM code. nUOMBaseQty and nUOMPrice are NOT NULL, so every row must give both.
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexItemUOM] PRIMARY KEY CLUSTERED ([iUOM_id] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }

            // The list has sixteen names: eight detail tables followed by their eight _Log tables,
            // in matching order. This way each detail table and its log get the column together.
            string[] table = new string[] {"jalrabexQODtl", "jalrabexDODtl", "jalrabexPIDtl", "jalrabexIVDtl", "jalrabexPODtl", "jalrabexRODtl", "jalrabexSIDtl", "jalrabexCDDtl",
                "jalrabexQODtl_Log", "jalrabexDODtl_Log", "jalrabexPIDtl_Log", "jalrabexIVDtl_Log", "jalrabexPODtl_Log", "jalrabexRODtl_Log", "jalrabexSIDtl_Log", "jalrabexCDDtl_Log"};
            foreach (string tb in table)
            {
                // There is no column probe here. The ALTER is tried on every table each time this
                // step runs, and the catch absorbs the error when the column already exists or the
                // table is missing, so one table's failure does not stop the rest.
                sSQL = "ALTER TABLE [" + tb + "] ADD sUOMCode nvarchar(20) NULL; ";

                try
                {
                    JALRABEXUtility.executeSqlQuery(sSQL);
                }
                catch { }
            }
        }
        #endregion

        #region "GST Setting"
        /// <summary>
        /// Adds sTaxSetting, isTaxHidden and isTaxLock to jalrabexTax and then inserts or updates
        /// every tax code listed in XML\Tax.xml. Finally it fills sTaxSetting for any row that
        /// still lacks one, including rows the XML does not list.
        /// </summary>
        private void Patch_10_22_12_9()
        {
            string sSQL;

            // The three columns are added in one ALTER without a probe. If any of them already
            // exists, the whole statement fails, the catch swallows the error, and this call adds
            // none of the three.
            try
            {
                sSQL = "ALTER TABLE [jalrabexTax]";
                sSQL = sSQL + "\r\n" + "  ADD sTaxSetting nvarchar(MAX) NULL, isTaxHidden bit NULL, isTaxLock bit NULL;";
                JALRABEXUtility.executeSqlQuery(sSQL);
            }
            catch
            {
            }

            // dt is reused, first by the lookups for new codes and then by the backfill query at
            // the end.
            DataTable dt;
            XmlDocument xmlDoc = new XmlDocument();
            // The file is read from the XML folder under the application's bin path. Load sits
            // outside any try, so a missing or malformed file throws out of PatchDatabase and the
            // later steps do not run.
            xmlDoc.Load(CurrentAccess.sBinPath + "\\XML\\Tax.xml");

            // GetElementsByTagName finds every Tax element at any depth. Each one must carry code,
            // type, iras, desc and percent attributes. If one is missing, the Attributes indexer
            // returns null and reading .Value throws.
            XmlNodeList xmlNL = xmlDoc.GetElementsByTagName("Tax");
            foreach (XmlNode xmlN in xmlNL)
            {
                // code is the match key. An XML code equal to an existing sTaxCode updates that
                // row, and any other code inserts a new one.
                string tmpCode = xmlN.Attributes["code"].Value;

                Tax tax = new Tax(CurrentAccess.cnPublic);
                tax.sTaxCode = tmpCode;
                tax.WhereFilter = TaxDC.WhereFilters.sTaxCode;
                // Read returning true marks an update. UpdateByPK below takes tax.iTax_id as the
                // key.
                tax.Open(false);
                bool tmpIsUpdate = false;

                if (tax.Read())
                    tmpIsUpdate = true;

                // On updates, the type, description and percent from the XML overwrite the stored
                // values, as do the Peppol code and the settings built below.
                tax.sTaxCode = tmpCode;
                tax.sTaxType = xmlN.Attributes["type"].Value;
                string tmpTaxIras = xmlN.Attributes["iras"].Value;
                string tmpInTaxIras = "";
                string tmpOutTaxIras = "";
                // A value starting with "_" marks a code that has separate inputtax and outputtax
                // attributes. Those two attributes are read and sTaxIras is stored empty, but the
                // full iras value is still passed to getPeppolTaxFromIrasTax and
                // SetValueByIrasCode. Substring(0, 1) throws when the iras attribute is empty.
                if (tmpTaxIras.Substring(0, 1) == "_")
                {
                    tmpInTaxIras = xmlN.Attributes["inputtax"].Value;
                    tmpOutTaxIras = xmlN.Attributes["outputtax"].Value;
                    tax.sTaxIras = "";
                }
                else
                    tax.sTaxIras = xmlN.Attributes["iras"].Value;
                tax.sTaxPeppol = JALRABEXUtility.getPeppolTaxFromIrasTax(tmpTaxIras);
                tax.sTaxDescription = xmlN.Attributes["desc"].Value;
                // Convert.ToDecimal parses the percent with the current culture, so the decimal
                // separator in the XML must match the machine's culture.
                tax.nTaxPercent = Convert.ToDecimal(xmlN.Attributes["percent"].Value);
                // The eight flags are cleared on both new and existing codes, and sOtherProperties
                // is emptied below. Any properties written in checkTaxCode's format are therefore
                // removed from the codes the XML lists.
                tax.isTaxSR = tax.isTaxZR = tax.isTaxES = tax.isTaxTP = tax.isTaxOT = tax.isTaxIT = tax.isTaxSS = tax.isTaxDisallow = false;

                // Only new codes get a chart here. Row 0 of the existing rows with the same
                // sTaxIras supplies sChartCode and isAbsoluteByChart; for example, a new code with
                // iras "SR" copies them from a row whose sTaxIras is SR. With no match, the chart
                // is empty and the flag is false. Codes with an underscore store sTaxIras empty,
                // so they copy from a row with an empty sTaxIras if one exists.
                if (!tmpIsUpdate)
                {
                    sSQL = "SELECT * FROM jalrabexTax WHERE sTaxIras = '" + sqlQuote(tax.sTaxIras) + "'";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    string tmpChartCode = "";
                    bool tmpIsAbs = false;
                    if (dt.Rows.Count > 0)
                    {
                        tmpChartCode = dt.Rows[0]["sChartCode"].ToString();
                        tmpIsAbs = JALRABEXConvert.ToBoolean(dt.Rows[0]["isAbsoluteByChart"]);
                    }

                    tax.sChartCode = tmpChartCode;
                    tax.isAbsoluteByChart = tmpIsAbs;
                }
                tax.sOtherProperties = "";
                tax.isTaxHidden = false;
                // Every code written by this step is marked as locked and not hidden.
                tax.isTaxLock = true;

                NorsaVexTaxSetting iTaxSetting = new NorsaVexTaxSetting();
                // SetValueByIrasCode builds the settings from the iras value and the two extra
                // codes, which stay empty unless the "_" branch set them. ConvertToJson then
                // stores the object as text in sTaxSetting.
                iTaxSetting.SetValueByIrasCode(tmpTaxIras, tmpInTaxIras, tmpOutTaxIras);
                tax.sTaxSetting = JALRABEXUtility.ConvertToJson(iTaxSetting);

                // Updates keep the insert audit fields and refresh only the last-update pair.
                // Inserts set both pairs to the same time and id.
                if (tmpIsUpdate)
                {
                    tax.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    tax.sLastUpdate_id = "NorsaVex";
                }
                else
                {
                    tax.dtInsert_dt = JALRABEXDate.NowFormatted();
                    tax.sInsert_id = "NorsaVex";
                    tax.dtLastUpdate_dt = tax.dtInsert_dt;
                    tax.sLastUpdate_id = tax.sInsert_id;
                }
                if (tmpIsUpdate)
                    tax.UpdateByPK(tax.iTax_id);
                else
                {
                    tax.iConcurrency_id = 1;
                    tax.Insert();
                }
            }

            // ISNULL(sTaxSetting, '') = '' matches both NULL and empty values. Rows not written by
            // the loop above, such as codes outside the XML, therefore get a setting derived from
            // their own row through the DataRow overload.
            sSQL = "SELECT * FROM jalrabexTax WHERE ISNULL(sTaxSetting, '') = ''";
            dt = JALRABEXUtility.getDataTable(sSQL, false);
            foreach (DataRow dr in dt.Rows)
            {
                string sCode = dr["sTaxCode"].ToString();
                NorsaVexTaxSetting iTaxSetting = new NorsaVexTaxSetting();
                iTaxSetting.SetValueByIrasCode(dr);
                string sSetting = JALRABEXUtility.ConvertToJson(iTaxSetting);
                // The WHERE matches on sTaxCode, so rows that share a code all end with the
                // setting computed for the last of them in dt. Both values are escaped with
                // sqlQuote before being embedded.
                JALRABEXUtility.executeSqlQuery("UPDATE [jalrabexTax] SET sTaxSetting = '" + sqlQuote(sSetting) + "' WHERE sTaxCode = '" + sqlQuote(sCode) + "'");
            }
        }
        #endregion

        #region "Form CS/HP"
        /// <summary>
        /// Adds the CSADMIN role and the jalrabexFormCSLog table.
        /// </summary>
        private void Patch_10_23_2_1()
        {
            // The same find-or-insert role pattern as checkSystemRole, here for CSADMIN only.
            string[] sRoleID = new string[] { "CSADMIN" };
            string[] sRoleName = new string[] { "Form C-S Administrator" };

            for (int i = 0; i < sRoleID.Length; i++)
            {
                Role role = new Role(CurrentAccess.cnPublic);
                role.sRoleId = sRoleID[i];
                role.WhereFilter = RoleDC.WhereFilters.sRoleId;
                role.Open(false);
                if (!role.Read())
                {
                    role.sRoleId = sRoleID[i];
                    role.sRoleName = sRoleName[i];
                    role.sInsert_id = "jalrabexDeveloper";
                    role.dtInsert_dt = DateTime.Now.ToString("yyyy-MM-dd");
                    role.sLastUpdate_id = "jalrabexDeveloper";
                    role.dtLastUpdate_dt = role.dtInsert_dt;
                    role.iConcurrency_id = 1;
                    role.Insert();
                }
            }

            // jalrabexFormCSLog has no primary key and only nullable columns. Its two text columns
            // use ntext.
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexFormCSLog' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                sSQL = "CREATE TABLE jalrabexFormCSLog (";
                sSQL = sSQL + "\r\n" + "[sLogInfo] ntext NULL, ";
                sSQL = sSQL + "\r\n" + "[sLogResponse] ntext NULL, ";
                sSQL = sSQL + "\r\n" + "[sInsert_id] nvarchar(50) NULL, ";
                sSQL = sSQL + "\r\n" + "[dtInsert_dt] datetime NULL ";
                sSQL += ")";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }
        }
        #endregion

        #region "GST 9"
        /// <summary>
        /// Inserts or updates the codes in XML\Tax9.xml by the same rules as Patch_10_22_12_9, but
        /// adds no columns and does no backfill. It writes sTaxSetting, isTaxHidden and isTaxLock,
        /// which Patch_10_22_12_9 adds.
        /// </summary>
        private void Patch_10_23_9_1()
        {
            string sSQL;
            DataTable dt;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CurrentAccess.sBinPath + "\\XML\\Tax9.xml");

            XmlNodeList xmlNL = xmlDoc.GetElementsByTagName("Tax");
            foreach (XmlNode xmlN in xmlNL)
            {
                string tmpCode = xmlN.Attributes["code"].Value;

                Tax tax = new Tax(CurrentAccess.cnPublic);
                tax.sTaxCode = tmpCode;
                tax.WhereFilter = TaxDC.WhereFilters.sTaxCode;
                tax.Open(false);
                bool tmpIsUpdate = false;

                if (tax.Read())
                    tmpIsUpdate = true;

                tax.sTaxCode = tmpCode;
                tax.sTaxType = xmlN.Attributes["type"].Value;
                string tmpTaxIras = xmlN.Attributes["iras"].Value;
                string tmpInTaxIras = "";
                string tmpOutTaxIras = "";
                // As in Patch_10_22_12_9, a leading "_" reads the inputtax and outputtax
                // attributes and stores sTaxIras empty.
                if (tmpTaxIras.Substring(0, 1) == "_")
                {
                    tmpInTaxIras = xmlN.Attributes["inputtax"].Value;
                    tmpOutTaxIras = xmlN.Attributes["outputtax"].Value;
                    tax.sTaxIras = "";
                }
                else
                    tax.sTaxIras = xmlN.Attributes["iras"].Value;
                tax.sTaxPeppol = JALRABEXUtility.getPeppolTaxFromIrasTax(tmpTaxIras);
                tax.sTaxDescription = xmlN.Attributes["desc"].Value;
                tax.nTaxPercent = Convert.ToDecimal(xmlN.Attributes["percent"].Value);
                tax.isTaxSR = tax.isTaxZR = tax.isTaxES = tax.isTaxTP = tax.isTaxOT = tax.isTaxIT = tax.isTaxSS = tax.isTaxDisallow = false;

                // A new code borrows its chart settings from row 0 of the rows sharing its
                // sTaxIras. That row may be one inserted earlier in this same loop.
                if (!tmpIsUpdate)
                {
                    sSQL = "SELECT * FROM jalrabexTax WHERE sTaxIras = '" + sqlQuote(tax.sTaxIras) + "'";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    string tmpChartCode = "";
                    bool tmpIsAbs = false;
                    if (dt.Rows.Count > 0)
                    {
                        tmpChartCode = dt.Rows[0]["sChartCode"].ToString();
                        tmpIsAbs = JALRABEXConvert.ToBoolean(dt.Rows[0]["isAbsoluteByChart"]);
                    }

                    tax.sChartCode = tmpChartCode;
                    tax.isAbsoluteByChart = tmpIsAbs;
                }
                tax.sOtherProperties = "";
                tax.isTaxHidden = false;
                tax.isTaxLock = true;

                NorsaVexTaxSetting iTaxSetting = new NorsaVexTaxSetting();
                iTaxSetting.SetValueByIrasCode(tmpTaxIras, tmpInTaxIras, tmpOutTaxIras);
                tax.sTaxSetting = JALRABEXUtility.ConvertToJson(iTaxSetting);

                if (tmpIsUpdate)
                {
                    tax.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    tax.sLastUpdate_id = "NorsaVex";
                }
                else
                {
                    tax.dtInsert_dt = JALRABEXDate.NowFormatted();
                    tax.sInsert_id = "NorsaVex";
                    tax.dtLastUpdate_dt = tax.dtInsert_dt;
                    tax.sLastUpdate_id = tax.sInsert_id;
                }
                // Existing codes are updated by iTax_id, and new ones start at concurrency id 1.
                if (tmpIsUpdate)
                    tax.UpdateByPK(tax.iTax_id);
                else
                {
                    tax.iConcurrency_id = 1;
                    tax.Insert();
                }
            }
        }
        #endregion

        #region "Einvoice"
        /// <summary>
        /// Creates jalrabexEO through its own class when the table is missing. An existing table is
        /// left as is.
        /// </summary>
        private void Patch_10_24_2_22()
        {
            // Like the other sys.tables probes, this one checks only the default schema.
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexEO' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
                EO.CreateTable(CurrentAccess.cnPublic);
        }
        #endregion

        #region "Subscription"
        /// <summary>
        /// Creates three subscription tables if they are absent. Only jalrabexRecurCredit gets a
        /// starting row.
        /// </summary>
        private void Patch_10_24_10_2()
        {
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexRecurCredit' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                sSQL = "CREATE TABLE [jalrabexRecurCredit] (";
                sSQL = sSQL + "\r\n" + "[iCredit_id] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sCreditName] [nvarchar](50) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iCreditValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexRecurCredit] PRIMARY KEY CLUSTERED ([iCredit_id] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);

                // The INSERT has no column list, so it depends on the column order above: id 1,
                // name Email, value 30. The row is written only in the pass that creates the
                // table, so later edits to it are kept here.
                sSQL = "INSERT INTO [jalrabexRecurCredit] VALUES (1, 'Email', 30)";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }

            // jalrabexEmailUsage is keyed by dtUsageDate, so each row needs a distinct datetime
            // value. The four counters are NOT NULL ints.
            sSQL = "SELECT * FROM sys.tables where name = 'jalrabexEmailUsage' AND schema_id IN (SELECT SCHEMA_ID())";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                sSQL = "CREATE TABLE [jalrabexEmailUsage] (";
                sSQL = sSQL + "\r\n" + "[dtUsageDate] [datetime] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iRecurValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iAddonValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iUsageValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexEmailUsage] PRIMARY KEY CLUSTERED ([dtUsageDate] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }

            sSQL = "SELECT * FROM sys.tables where name = 'jalrabexEmailSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            // Every column of jalrabexEmailSetting is NOT NULL, so an insert must pass at least ''
            // for the subject and content.
            if (dt.Rows.Count == 0)
            {
                sSQL = "CREATE TABLE [jalrabexEmailSetting] (";
                sSQL = sSQL + "\r\n" + "[iEmail_id] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sEmailName] [nvarchar](50) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sEmailAddress] [nvarchar](100) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sEmailSubject] [nvarchar](1000) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sEmailContent] [nvarchar](MAX) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexEmailSetting] PRIMARY KEY CLUSTERED ([iEmail_id] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }
        }
        #endregion

        #region "TaxCode"
        /// <summary>
        /// Inserts or updates the codes from its XML file by the same rules as Patch_10_22_12_9 and
        /// Patch_10_23_9_1, with no column changes and no backfill.
        /// </summary>
        private void Patch_10_25_2_20()
        {
            string sSQL;
            DataTable dt;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CurrentAccess.sBinPath + "\\XML\\Tax2025.xml");

            XmlNodeList xmlNL = xmlDoc.GetElementsByTagName("Tax");
            foreach (XmlNode xmlN in xmlNL)
            {
                string tmpCode = xmlN.Attributes["code"].Value;

                Tax tax = new Tax(CurrentAccess.cnPublic);
                tax.sTaxCode = tmpCode;
                tax.WhereFilter = TaxDC.WhereFilters.sTaxCode;
                tax.Open(false);
                bool tmpIsUpdate = false;

                if (tax.Read())
                    tmpIsUpdate = true;

                tax.sTaxCode = tmpCode;
                tax.sTaxType = xmlN.Attributes["type"].Value;
                string tmpTaxIras = xmlN.Attributes["iras"].Value;
                string tmpInTaxIras = "";
                string tmpOutTaxIras = "";
                // A leading underscore switches to the inputtax and outputtax attributes and
                // leaves sTaxIras empty, as in the other tax steps.
                if (tmpTaxIras.Substring(0, 1) == "_")
                {
                    tmpInTaxIras = xmlN.Attributes["inputtax"].Value;
                    tmpOutTaxIras = xmlN.Attributes["outputtax"].Value;
                    tax.sTaxIras = "";
                }
                else
                    tax.sTaxIras = xmlN.Attributes["iras"].Value;
                tax.sTaxPeppol = JALRABEXUtility.getPeppolTaxFromIrasTax(tmpTaxIras);
                tax.sTaxDescription = xmlN.Attributes["desc"].Value;
                tax.nTaxPercent = Convert.ToDecimal(xmlN.Attributes["percent"].Value);
                tax.isTaxSR = tax.isTaxZR = tax.isTaxES = tax.isTaxTP = tax.isTaxOT = tax.isTaxIT = tax.isTaxSS = tax.isTaxDisallow = false;

                // New codes copy their chart settings from row 0 of the rows with the same
                // sTaxIras. Updated codes keep the chart fields they already had, because those
                // fields are not assigned on that path.
                if (!tmpIsUpdate)
                {
                    sSQL = "SELECT * FROM jalrabexTax WHERE sTaxIras = '" + sqlQuote(tax.sTaxIras) + "'";
                    dt = JALRABEXUtility.getDataTable(sSQL, false);
                    string tmpChartCode = "";
                    bool tmpIsAbs = false;
                    if (dt.Rows.Count > 0)
                    {
                        tmpChartCode = dt.Rows[0]["sChartCode"].ToString();
                        tmpIsAbs = JALRABEXConvert.ToBoolean(dt.Rows[0]["isAbsoluteByChart"]);
                    }

                    tax.sChartCode = tmpChartCode;
                    tax.isAbsoluteByChart = tmpIsAbs;
                }
                tax.sOtherProperties = "";
                tax.isTaxHidden = false;
                tax.isTaxLock = true;

                NorsaVexTaxSetting iTaxSetting = new NorsaVexTaxSetting();
                iTaxSetting.SetValueByIrasCode(tmpTaxIras, tmpInTaxIras, tmpOutTaxIras);
                tax.sTaxSetting = JALRABEXUtility.ConvertToJson(iTaxSetting);

                if (tmpIsUpdate)
                {
                    tax.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    tax.sLastUpdate_id = "NorsaVex";
                }
                else
                {
                    tax.dtInsert_dt = JALRABEXDate.NowFormatted();
                    tax.sInsert_id = "NorsaVex";
                    tax.dtLastUpdate_dt = tax.dtInsert_dt;
                    tax.sLastUpdate_id = tax.sInsert_id;
                }
                // Existing codes are updated by iTax_id, and new ones start at concurrency id 1.
                if (tmpIsUpdate)
                    tax.UpdateByPK(tax.iTax_id);
                else
                {
                    tax.iConcurrency_id = 1;
                    tax.Insert();
                }
            }
        }
        #endregion

        #region "C5"
        /// <summary>
        /// Creates C5ADMIN with its first display name. Patch_10_25_8_20 later renames it.
        /// </summary>
        private void Patch_10_25_4_29()
        {
            string[] sRoleID = new string[] { "C5ADMIN" };
            string[] sRoleName = new string[] { "GST InvoiceNow Admin" };

            for (int i = 0; i < sRoleID.Length; i++)
            {
                Role role = new Role(CurrentAccess.cnPublic);
                role.sRoleId = sRoleID[i];
                role.WhereFilter = RoleDC.WhereFilters.sRoleId;
                role.Open(false);
                if (!role.Read())
                {
                    role.sRoleId = sRoleID[i];
                    role.sRoleName = sRoleName[i];
                    role.sInsert_id = "jalrabexDeveloper";
                    role.dtInsert_dt = DateTime.Now.ToString("yyyy-MM-dd");
                    role.sLastUpdate_id = "jalrabexDeveloper";
                    role.dtLastUpdate_dt = role.dtInsert_dt;
                    role.iConcurrency_id = 1;
                    role.Insert();
                }
            }
        }
        /// <summary>
        /// Creates jalrabexC5Status only when it is absent.
        /// </summary>
        private void Patch_10_25_8_5()
        {
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexC5Status' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                // isC5Status_id is the key, and both text columns are NOT NULL, so the seed row
                // below passes empty strings.
                sSQL = "CREATE TABLE [jalrabexC5Status] (";
                sSQL = sSQL + "\r\n" + "[isC5Status_id] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sC5StatusInfo] [nvarchar](MAX) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sC5State] [nvarchar](MAX) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexC5Status] PRIMARY KEY CLUSTERED ([isC5Status_id] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);
                // row 1, which GST InvoiceNow registration updates and reads
                JALRABEXUtility.executeSqlQuery("INSERT INTO [jalrabexC5Status] VALUES (1, '', '')");
            }
        }
        /// <summary>
        /// Creates the C5USER role if it is missing, then sets the display name of C5ADMIN.
        /// </summary>
        private void Patch_10_25_8_20()
        {
            string[] sRoleID = new string[] { "C5USER" };
            string[] sRoleName = new string[] { "GST InvoiceNow User" };

            for (int i = 0; i < sRoleID.Length; i++)
            {
                Role role = new Role(CurrentAccess.cnPublic);
                role.sRoleId = sRoleID[i];
                role.WhereFilter = RoleDC.WhereFilters.sRoleId;
                role.Open(false);
                if (!role.Read())
                {
                    role.sRoleId = sRoleID[i];
                    role.sRoleName = sRoleName[i];
                    role.sInsert_id = "jalrabexDeveloper";
                    role.dtInsert_dt = DateTime.Now.ToString("yyyy-MM-dd");
                    role.sLastUpdate_id = "jalrabexDeveloper";
                    role.dtLastUpdate_dt = role.dtInsert_dt;
                    role.iConcurrency_id = 1;
                    role.Insert();
                }
            }

            // This UPDATE runs every time the step runs. It changes no row when C5ADMIN is absent,
            // and it writes jalrabexRole directly rather than going through Role.
            string sSQL = "UPDATE [jalrabexRole] SET sRoleName = 'GST InvoiceNow Administrator' WHERE sRoleId =  'C5ADMIN'";

            JALRABEXUtility.executeSqlQuery(sSQL);
        }
        /// <summary>
        /// Always ends with a freshly created, empty jalrabexC5Recon table. Any existing table is
        /// dropped first, together with its rows.
        /// </summary>
        private void Patch_10_25_9_8()
        {
            // The query matches one table name in one schema, so Count is either 0 or 1.
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexC5Recon' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 1)
                JALRABEXUtility.executeSqlQuery("DROP TABLE [jalrabexC5Recon]");

            // The CREATE is unconditional. Any failure in the DROP or the CREATE throws out of
            // PatchDatabase, so the later steps do not run.
            sSQL = "CREATE TABLE [jalrabexC5Recon] (";
            // Every column is NOT NULL, and sC5ReconDocuType holds at most two characters.
            sSQL = sSQL + "\r\n" + "[isC5Recon_id] [int] NOT NULL, ";
            sSQL = sSQL + "\r\n" + "[sC5ReconDocuType] [nvarchar](2) NOT NULL, ";
            sSQL = sSQL + "\r\n" + "[sC5ReconDocuNum] [nvarchar](50) NOT NULL, ";
            sSQL = sSQL + "\r\n" + "[sC5ReconStatus] [nvarchar](20) NOT NULL, ";
            sSQL = sSQL + "\r\n" + "[sC5ReconInfo] [nvarchar](MAX) NOT NULL, ";
            sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexC5Recon] PRIMARY KEY CLUSTERED ([isC5Recon_id] ASC))";

            JALRABEXUtility.executeSqlQuery(sSQL);
        }
        #endregion

        #region "SOA/Payment Peppol"
        /// <summary>
        /// Adds sPeppolData to jalrabexRP and jalrabexPC. Each table is checked and altered on its
        /// own.
        /// </summary>
        private void Patch_10_25_9_17()
        {
            // The same probe as the other column steps. No row means the column, or the whole
            // table, is missing.
            string sSQL = "SELECT * FROM sys.columns WHERE name = 'sPeppolData' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexRP' AND schema_id IN (SELECT SCHEMA_ID()))";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexRP] ADD sPeppolData nvarchar(MAX) NULL");
                }
                catch
                {
                }
            }

            sSQL = "SELECT * FROM sys.columns WHERE name = 'sPeppolData' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexPC' AND schema_id IN (SELECT SCHEMA_ID()))";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE [jalrabexPC] ADD sPeppolData nvarchar(MAX) NULL");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region "Peppol Claim ID"
        /// <summary>
        /// Adds sClaimId to jalrabexPCDtl when missing. An ALTER failure is swallowed.
        /// </summary>
        private void Patch_10_26_1_26()
        {
            // A probe against jalrabexPCDtl in the default schema. If the table is absent, the
            // ALTER fails and is swallowed.
            string sSQL = "SELECT * FROM sys.columns WHERE name = 'sClaimId' AND object_id IN (SELECT object_id FROM sys.tables where name = 'jalrabexPCDtl' AND schema_id IN (SELECT SCHEMA_ID()))";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                try
                {
                    JALRABEXUtility.executeSqlQuery("ALTER TABLE jalrabexPCDtl ADD sClaimId [nvarchar](100) NULL");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region "Email Recur V2"
        /// <summary>
        /// Makes sure jalrabexRecurCredit exists with the Email credit at 30. A new table gets row
        /// 1. In an existing table, the Email row's iCreditValue is set to 30 each time this step
        /// runs, whatever it held before.
        /// </summary>
        private void Patch_10_26_4_2()
        {
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexRecurCredit' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                // Uses the same DDL and seed as Patch_10_24_10_2, so a database that never ran
                // that step ends up with the same table.
                sSQL = "CREATE TABLE [jalrabexRecurCredit] (";
                sSQL = sSQL + "\r\n" + "[iCredit_id] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[sCreditName] [nvarchar](50) NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iCreditValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexRecurCredit] PRIMARY KEY CLUSTERED ([iCredit_id] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);

                sSQL = "INSERT INTO [jalrabexRecurCredit] VALUES (1, 'Email', 30)";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }
            else
            {
                // Matches on sCreditName, not iCredit_id. If there is no Email row, nothing
                // changes and no row is added.
                sSQL = "UPDATE [jalrabexRecurCredit] SET iCreditValue = 30 WHERE sCreditName = 'Email'";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }
        }
        #endregion


        #region "Peppol Recur"
        /// <summary>
        /// Creates jalrabexPeppolUsage, with the same layout as jalrabexEmailUsage, and seeds the
        /// Peppol credit.
        /// </summary>
        private void Patch_10_26_5_8()
        {
            string sSQL = "SELECT * FROM sys.tables where name = 'jalrabexPeppolUsage' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count == 0)
            {
                // Uses the same columns and key as jalrabexEmailUsage, so each row needs a
                // distinct dtUsageDate.
                sSQL = "CREATE TABLE [jalrabexPeppolUsage] (";
                sSQL = sSQL + "\r\n" + "[dtUsageDate] [datetime] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iRecurValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iAddonValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "[iUsageValue] [int] NOT NULL, ";
                sSQL = sSQL + "\r\n" + "CONSTRAINT [PK_jalrabexPeppolUsage] PRIMARY KEY CLUSTERED ([dtUsageDate] ASC))";

                JALRABEXUtility.executeSqlQuery(sSQL);
            }

            // This query needs jalrabexRecurCredit, which Patch_10_24_10_2 or Patch_10_26_4_2
            // creates. If the table is missing, it throws out of PatchDatabase.
            sSQL = "SELECT * FROM [jalrabexRecurCredit] where iCredit_id = 2";
            dt = JALRABEXUtility.getDataTable(sSQL, false);

            // sSQL is replaced by the INSERT only when row 2 is missing. An existing row 2 keeps
            // its name and value. The INSERT depends on the column order: id, name, value.
            if (dt.Rows.Count == 0)
                sSQL = "INSERT INTO [jalrabexRecurCredit] VALUES (2, 'Peppol', 100)";

            JALRABEXUtility.executeSqlQuery(sSQL);
        }
        #endregion
        #endregion
    }
}
