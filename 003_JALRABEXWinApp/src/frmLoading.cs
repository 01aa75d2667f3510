/*
 * Shows a small wait window, runs one named job once it is on screen, and closes itself when the
 * job ends. A caller picks the job and its inputs through one of the constructors, which copy them
 * into fields. Load sets the colour and the label text, and Shown runs runJob on the UI thread.
 * After the window closes, the caller reads bSuccess and, for statement jobs, getDataSet. The
 * statement export jobs read the same mDataSet field that the SOAData job fills, so one window's
 * result can be handed to a second window as input. The backup, restore and copy jobs run
 * parameterised SQL through a connection to master.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// "Please wait" window that runs one long job once it is on screen and closes itself when
    /// the job ends. bSuccess tells the caller whether the job went through; getDataSet holds the
    /// data of the "SOAData" job.
    /// Jobs: Patch, Buffer, Test, OptimiseDatabase, OptimiseGST, Archive, Restore, Recurring,
    /// CommitGst, UncommitGst, UpdateGst, SOAData, SOA/SOA_PDF, SOA2/SOA_PDF2, SOA_EMAIL, SOA_EMAIL2.
    /// </summary>
    public partial class frmLoading : Form
    {
        /// <summary>
        /// Selects both the label text in Load and the branch in runJob. A name that runJob does
        /// not list shows "Please Wait..." and ends with bSuccess false.
        /// </summary>
        private string sJob;
        /// <summary>
        /// Holds a different input for each job: the backup file for Restore, the SQL for the three
        /// GST jobs, and the statement query for SOAData. It defaults to "" so it is not null
        /// unless a caller passes null.
        /// </summary>
        private string sValue = "";
        /// <summary>
        /// Stays false until Shown has run the job, and becomes true only when runJob returns true
        /// without throwing.
        /// </summary>
        private bool mSuccess = false;
        /// <summary>
        /// Serves as input for the export jobs (through the four-argument constructor) and as
        /// output of SOAData.
        /// </summary>
        private DataSet mDataSet;

        // Archive
        private int iId;
        /// <summary>
        /// For Archive, the two dates only appear in the audit text. For SOAData they are passed to
        /// the statement query.
        /// </summary>
        private DateTime dtFrom;
        private DateTime dtTo;
        /// <summary>
        /// Appended to the live database name to form the archive copy's name.
        /// </summary>
        private string sFY = "";

        // SOA
        private string sDSName = "";
        /// <summary>
        /// May be null, in which case the report keeps its own parameter defaults.
        /// </summary>
        private ReportParameter[] rptParam;
        /// <summary>
        /// This field and the ones down to sAgeType are used only by SOAData, which passes them
        /// unchanged to CCSOA.getStatementDS.
        /// </summary>
        private string sChart = "";
        private bool bReverse;
        private bool bZero;
        private string sBP = "";
        private string sPersonInCharge = "";
        private int iAddrType;
        private bool bJob;
        private string sAgeType = "";

        /// <summary>
        /// True only when runJob returned true and threw nothing.
        /// </summary>
        public bool bSuccess
        {
            get { return mSuccess; }
        }

        /// <summary>
        /// After SOAData this holds whatever getStatementDS returned. For the export jobs it is the
        /// dataset that was passed in.
        /// </summary>
        public DataSet getDataSet
        {
            get { return mDataSet; }
        }

        /// <summary>
        /// InitializeComponent hooks up Load and Shown, so every other constructor chains to this
        /// one.
        /// </summary>
        public frmLoading(string sJob)
        {
            InitializeComponent();
            this.sJob = sJob;
        }

        /// <summary>
        /// Restore takes the backup file; CommitGst, UncommitGst and UpdateGst take the SQL to run.
        /// </summary>
        public frmLoading(string sJob, string sValue) : this(sJob)
        {
            this.sValue = sValue;
        }

        /// <summary>
        /// Archive constructor. iId is the jalrabexPeriodControlDtl row that gets marked archived.
        /// </summary>
        public frmLoading(string sJob, int iId, DateTime dtFrom, DateTime dtTo, string sFY) : this(sJob)
        {
            this.iId = iId;
            this.dtFrom = dtFrom;
            this.dtTo = dtTo;
            this.sFY = sFY;
        }

        /// <summary>
        /// Export constructor. sDSName must match the dataset name inside SOA.rdlc, because the
        /// report binds its data under that name.
        /// </summary>
        public frmLoading(string sJob, string sDSName, DataSet dsReport, ReportParameter[] rptParam) : this(sJob)
        {
            this.sDSName = sDSName;
            this.mDataSet = dsReport;
            this.rptParam = rptParam;
        }

        /// <summary>
        /// SOAData constructor. The query is stored in sValue, the field that the other jobs also
        /// use for their string input.
        /// </summary>
        public frmLoading(string sJob, string sDSName, string sQuery, DateTime dtFrom, DateTime dtTo, string sChart, bool bReverse, bool bZero,
                          string sBP, string sPersonInCharge, int iAddrType, bool bJob, string sAgeType) : this(sJob)
        {
            this.sDSName = sDSName;
            this.sValue = sQuery;
            this.dtFrom = dtFrom;
            this.dtTo = dtTo;
            this.sChart = sChart;
            this.bReverse = bReverse;
            this.bZero = bZero;
            this.sBP = sBP;
            this.sPersonInCharge = sPersonInCharge;
            this.iAddrType = iAddrType;
            this.bJob = bJob;
            this.sAgeType = sAgeType;
        }

        private void frmLoading_Load(object sender, EventArgs e)
        {
            BackColor = CurrentAccess.SystemColor;
            // Jobs without a case here, such as OptimiseDatabase, OptimiseGST and the statement
            // jobs, show the generic text.
            switch (sJob)
            {
                case "Patch": lblMessage.Text = "Updating database..."; break;
                case "Buffer": lblMessage.Text = "Loading..."; break;
                case "Test": lblMessage.Text = "Preparing testing database..."; break;
                case "Restore": lblMessage.Text = "Restoring database..."; break;
                case "Archive": lblMessage.Text = "Archiving data..."; break;
                case "Recurring": lblMessage.Text = "Creating recurring transactions..."; break;
                default: lblMessage.Text = "Please Wait..."; break;
            }
        }

        /// <summary>
        /// The job runs on the UI thread once the window is painted, so message boxes raised by the
        /// job code show over it.
        /// </summary>
        private void frmLoading_Shown(object sender, EventArgs e)
        {
            // Paints the label and progress bar now, before the job holds the UI thread. Otherwise
            // the window could show up unpainted for the whole run.
            Refresh();
            Cursor = Cursors.WaitCursor;
            try
            {
                mSuccess = runJob();
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the box is not shown with the wait
                // cursor.
                mSuccess = false;
                Cursor = Cursors.Default;
                JALRABEXMessageBox.Show(ex.Message, Text);
            }
            Cursor = Cursors.Default;
            // Closes on success and on failure alike, so the caller always gets control back and
            // reads the outcome from bSuccess.
            Close();
        }

        private bool runJob()
        {
            // The return value becomes bSuccess. An unlisted job falls through to false.
            switch (sJob)
            {
                case "Patch":
                    // frmCompanyNew comes before any company is chosen and lists currencies and
                    // charts from the buffer, so the patched tables are buffered here too.
                    if (!new JALRABEXPatch().PatchDatabase()) return false;
                    // The buffer is loaded only after the patch succeeds. A failed patch returns
                    // false before any buffer is built.
                    loadBuffer();
                    return true;
                case "Buffer":
                    loadBuffer();
                    return true;
                case "Test":
                    return createTestDataBase();
                case "OptimiseDatabase":
                    return optimiseDatabase();
                case "OptimiseGST":
                    return optimiseGST();
                case "Archive":
                    return archiveData();
                case "Restore":
                    return restoreDataBase(sValue);
                case "Recurring":
                    return recurTransaction();
                case "CommitGst":
                case "UncommitGst":
                case "UpdateGst":
                    // Runs sValue as given and reports true. An exception from it is caught in
                    // Shown and turns into false.
                    JALRABEXUtility.executeSqlQuery(sValue);
                    return true;
                case "SOAData":
                    mDataSet = CCSOA.getStatementDS(sDSName, sValue, dtFrom, dtTo, sChart, bReverse, bZero, sBP, sPersonInCharge, iAddrType, bJob, sAgeType);
                    // A null dataset counts as failure, so callers can test bSuccess before
                    // reading getDataSet.
                    return mDataSet != null;
                case "SOA":
                case "SOA_PDF":
                    // The first flag selects the ageing layout and the second one selects
                    // e-mailing. Each pair of names shares one path.
                    return exportStatement(false, false);
                case "SOA2":
                case "SOA_PDF2":
                    return exportStatement(true, false);
                case "SOA_EMAIL":
                    return exportStatement(false, true);
                case "SOA_EMAIL2":
                    return exportStatement(true, true);
            }
            return false;
        }

        #region Buffer

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal; for example
        /// A'B becomes A''B. Null becomes "".
        /// </summary>
        private static string sqlText(string sValue)
        {
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Builds the shared look-up tables for the chosen company. Each buffer is named after the
        /// table whose jalrabexTableStatus stamp makes it reload, and keyed on the code that
        /// getRowByPK is called with.
        /// </summary>
        private void loadBuffer()
        {
            // Every item of the shared buffer is replaced with a new definition on each load, so a
            // company switch reloads with the new company's filter.
            JALRABEXBuffer bf = CurrentAccess.buffer;
            // Turns the company code into a quoted literal, for example ABC becomes 'ABC'. The BP,
            // CompanyPicture, Item, Mode and PeriodControl queries splice it in.
            string sCompany = "'" + sqlText(CurrentAccess.sCompanyCode) + "'";

            // The optional string array names the key columns. BPLocation, Cheque, Envelope,
            // ItemCat3, PeriodControl, Terms and Location are built without one.
            bf.bfAdjustment = new JALRABEXBufferItem("jalrabexAdjustment", "SELECT * FROM jalrabexAdjustment ORDER BY sAdjCode", new string[] { "sAdjCode" });
            // The LEFT join keeps partners that have no info row for this company, with null info
            // columns. Both inactive flags are fixed at 0.
            bf.bfBP = new JALRABEXBufferItem("jalrabexBP",
                "SELECT a.*, b.sBPInfoCXml, b.sBPInfoVXml, b.sBPInfoOthers, 0 AS iBPCInactive, 0 AS iBPVInactive FROM jalrabexBP a" +
                " LEFT OUTER JOIN jalrabexBPInfo b ON b.sBPCode = a.sBPCode AND b.sCompanyCode = " + sCompany +
                " ORDER BY a.sBPName", new string[] { "sBPCode" });
            bf.bfBPLocation = new JALRABEXBufferItem("jalrabexBPLocation", "SELECT * FROM jalrabexBPLocation ORDER BY sBPCode, sBPLocationCode");
            bf.bfBPCustomerGrp = new JALRABEXBufferItem("jalrabexBPCustomerGrp", "SELECT * FROM jalrabexBPCustomerGrp ORDER BY sBPCustomerGrpName", new string[] { "sBPCustomerGrpName" });
            bf.bfBPVendorGrp = new JALRABEXBufferItem("jalrabexBPVendorGrp", "SELECT * FROM jalrabexBPVendorGrp ORDER BY sBPVendorGrpName", new string[] { "sBPVendorGrpName" });
            bf.bfChart = new JALRABEXBufferItem("jalrabexChart", "SELECT *, isChartInactive AS isInactive FROM jalrabexChart ORDER BY sChartCode", new string[] { "sChartCode" });
            bf.bfCheque = new JALRABEXBufferItem("jalrabexChequeLayout", "SELECT iCheque_id, sChequeCode, sChartCode, sChequeType, sChequeName, isChequeDefault FROM jalrabexChequeLayout ORDER BY sChequeCode");
            // Only CompanyPicture, Mode and PeriodControl filter on the company in their WHERE
            // clause. BP and Item bring the company in through their joins.
            bf.bfCompanyPicture = new JALRABEXBufferItem("jalrabexCompanyPicture", "SELECT iPicture_id, sCompanyCode, sPictureCode FROM jalrabexCompanyPicture WHERE sCompanyCode = " + sCompany + " ORDER BY sPictureCode");
            bf.bfCountry = new JALRABEXBufferItem("jalrabexCountry", "SELECT * FROM jalrabexCountry ORDER BY sCountryName", new string[] { "sCountryCode" });
            bf.bfCurrency = new JALRABEXBufferItem("jalrabexCurrency", "SELECT * FROM jalrabexCurrency ORDER BY sCurrencyCode", new string[] { "sCurrencyCode" });
            bf.bfEmployee = new JALRABEXBufferItem("jalrabexEmployee", "SELECT * FROM jalrabexEmployee ORDER BY sEmployeeName", new string[] { "sEmployeeCode" });
            bf.bfEnvelope = new JALRABEXBufferItem("jalrabexEnvelope", "SELECT * FROM jalrabexEnvelope ORDER BY sEnvelopeCode");
            // An item row carries its company detail (UOM, cost, price) and its group's flags.
            bf.bfItem = new JALRABEXBufferItem("jalrabexItem",
                "SELECT a.iItem_id, a.sItemCode, a.sItemDescription, a.sItemDescription AS DetailDescription," +
                " b.iItemDtl_id, b.sItemGroupCode, b.sItemCategory1, b.sItemCategory2, b.sItemCategory3, b.sItemDtlUOM, b.sItemDtlUOM AS DetailUOM," +
                " b.iItemQtyDecimal, b.nItemDtlCost, b.nItemDtlPrice, b.nItemDtlPriceTax, b.isItemDtlInactive, b.sItemRefCode," +
                " b.nReOrderQty1, b.nReOrderQty2, b.nReOrderQty3," +
                " c.sItemGroupDescription, c.sItemGroupType, c.isItemGroupInventory, c.isItemGroupPriority, c.sItemGroupCost, c.sItemGroupStock," +
                " c.isItemGroupRemark, c.sItemGroupUnbill, c.sItemGroupIncome, c.sItemGroupCOS" +
                " FROM jalrabexItem a" +
                " INNER JOIN jalrabexItemDtl b ON b.sItemCode = a.sItemCode AND b.sCompanyCode = " + sCompany +
                " LEFT OUTER JOIN jalrabexItemGroup c ON c.sItemGroupCode = b.sItemGroupCode" +
                " ORDER BY a.sItemCode", new string[] { "sItemCode" });
            // The item query is an INNER join on the company's detail rows, so an item with no
            // detail row for this company does not appear in bfItem.
            bf.bfItemGroup = new JALRABEXBufferItem("jalrabexItemGroup", "SELECT * FROM jalrabexItemGroup ORDER BY sItemGroupCode", new string[] { "sItemGroupCode" });
            bf.bfItemCategory1 = new JALRABEXBufferItem("jalrabexItemCat1", "SELECT * FROM jalrabexItemCat1 ORDER BY sItemCatCode", new string[] { "sItemCatCode" });
            bf.bfItemCategory2 = new JALRABEXBufferItem("jalrabexItemCat2", "SELECT * FROM jalrabexItemCat2 ORDER BY sItemCatCode", new string[] { "sItemCatCode" });
            bf.bfItemCategory3 = new JALRABEXBufferItem("jalrabexItemCat3", "SELECT * FROM jalrabexItemCat3 ORDER BY sItemCatParent, sItemCatCode");
            bf.bfJob = new JALRABEXBufferItem("jalrabexJob", "SELECT * FROM jalrabexJob ORDER BY sJobCode", new string[] { "sJobCode" });
            bf.bfMode = new JALRABEXBufferItem("jalrabexMode", "SELECT * FROM jalrabexMode WHERE sCompanyCode = " + sCompany + " ORDER BY sModeCode", new string[] { "sModeCode" });
            bf.bfPayTerm = new JALRABEXBufferItem("jalrabexPayTerm", "SELECT * FROM jalrabexPayTerm ORDER BY sPayCode", new string[] { "sPayCode" });
            bf.bfPeriodControl = new JALRABEXBufferItem("jalrabexPeriodControl", "SELECT * FROM jalrabexPeriodControl WHERE sCompanyCode = " + sCompany);
            bf.bfTax = new JALRABEXBufferItem("jalrabexTax", "SELECT *, sTaxCode AS sActualCode FROM jalrabexTax ORDER BY sTaxCode", new string[] { "sTaxCode" });
            bf.bfTerms = new JALRABEXBufferItem("jalrabexTerms", "SELECT * FROM jalrabexTerms ORDER BY sTermsHeader");
            bf.bfWarehouse = new JALRABEXBufferItem("jalrabexLocation", "SELECT * FROM jalrabexWarehouse ORDER BY sWarehouseCode", new string[] { "sWarehouseCode" });
            bf.bfLocation = new JALRABEXBufferItem("jalrabexLocation", "SELECT * FROM jalrabexLocation ORDER BY sWarehouseCode, sLocationCode");
            // The company list is refreshed in place rather than replaced.
            bf.bfCompany.Refresh();
            // The company's pictures as the files that layouts and the picture register use.
            JALRABEXUtility.loadCompanyImageFromSqlToFolder();
        }

        #endregion

        #region Database

        /// <summary>
        /// Uses the same server and credentials as the live database but opens master, because
        /// RESTORE needs the target database free of this session. The caller owns the connection
        /// and must dispose it.
        /// </summary>
        private static SqlConnection openMaster()
        {
            SqlConnection cn = new SqlConnection(JALRABEXDataBaseConnection.getConnectionString(JALRABEXDataBaseConnection.getServerName(), "master",
                JALRABEXDataBaseConnection.getUserID(), JALRABEXDataBaseConnection.getPassword()));
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Reads the trailing arguments as name/value pairs. A stray last name without a value is
        /// dropped by the loop test; for example, three entries give one parameter. A
        /// CommandTimeout of 0 lets backups and restores run with no time limit.
        /// </summary>
        private static SqlCommand command(SqlConnection cn, string sSQL, params string[] sNameValues)
        {
            SqlCommand cmd = new SqlCommand(sSQL, cn);
            cmd.CommandTimeout = 0;
            for (int i = 0; i + 1 < sNameValues.Length; i += 2)
                cmd.Parameters.AddWithValue(sNameValues[i], sNameValues[i + 1]);
            return cmd;
        }

        /// <summary>
        /// Single-user mode drops every other session of the database, so a restore can replace
        /// it; MULTI_USER opens it again.
        /// </summary>
        private static void setUserMode(SqlConnection cn, string sDataBase, string sMode)
        {
            // ALTER DATABASE cannot take a variable as its name, so the statement is built with
            // QUOTENAME and run with EXEC. A database that does not exist is skipped. For
            // SINGLE_USER, WITH ROLLBACK IMMEDIATE rolls back other sessions' open work instead of
            // waiting. The code shown here only ever passes SINGLE_USER or MULTI_USER.
            command(cn, "IF DB_ID(@db) IS NOT NULL BEGIN DECLARE @s nvarchar(max) = N'ALTER DATABASE ' + QUOTENAME(@db) + N' SET ' + @mode" +
                (sMode == "SINGLE_USER" ? " + N' WITH ROLLBACK IMMEDIATE'" : "") + "; EXEC(@s) END", "@db", sDataBase, "@mode", sMode).ExecuteNonQuery();
        }

        /// <summary>
        /// Restores sFile over sDataBase, placing its files in the server's default data folder
        /// under the database's own name so a copy never collides with its source.
        /// </summary>
        private static void restoreFile(SqlConnection cn, string sFile, string sDataBase)
        {
            // The restored files go into the instance's default data folder.
            string sPath = Convert.ToString(command(cn, "SELECT CONVERT(nvarchar(4000), SERVERPROPERTY('InstanceDefaultDataPath'))").ExecuteScalar());
            DataTable dtFiles = new DataTable();
            // FILELISTONLY returns one row per file held in the backup, with its LogicalName and
            // its Type.
            new SqlDataAdapter(command(cn, "RESTORE FILELISTONLY FROM DISK = @file", "@file", sFile)).Fill(dtFiles);

            List<string> lstArgs = new List<string> { "@db", sDataBase, "@file", sFile };
            string sSQL = "RESTORE DATABASE @db FROM DISK = @file WITH REPLACE";
            for (int i = 0; i < dtFiles.Rows.Count; i++)
            {
                // Log files become <db>_log.ldf, the first row becomes <db>.mdf, and any later
                // data file becomes <db>_<row>.ndf. For example, a data and a log row restored as
                // Books_Test give Books_Test.mdf and Books_Test_log.ldf.
                string sExt = Convert.ToString(dtFiles.Rows[i]["Type"]) == "L" ? "_log.ldf" : (i == 0 ? ".mdf" : "_" + i + ".ndf");
                // Each file gets its own numbered parameter pair, so logical names and paths are
                // never spliced into the SQL text.
                sSQL += ", MOVE @l" + i + " TO @p" + i;
                lstArgs.AddRange(new string[] { "@l" + i, Convert.ToString(dtFiles.Rows[i]["LogicalName"]), "@p" + i, Path.Combine(sPath, sDataBase + sExt) });
            }
            // When the target does not exist yet, such as a first copy, setUserMode does nothing
            // and RESTORE creates the database. The finally block reopens the database to all
            // users even when the restore throws.
            setUserMode(cn, sDataBase, "SINGLE_USER");
            try
            {
                command(cn, sSQL, lstArgs.ToArray()).ExecuteNonQuery();
            }
            finally
            {
                setUserMode(cn, sDataBase, "MULTI_USER");
            }
        }

        /// <summary>
        /// Copies sSource into sTarget through a copy-only backup in the server's data folder.
        /// </summary>
        private static void copyDataBase(string sSource, string sTarget)
        {
            // The using block disposes the master connection once the backup and restore finish or
            // throw.
            using (SqlConnection cn = openMaster())
            {
                string sPath = Convert.ToString(command(cn, "SELECT CONVERT(nvarchar(4000), SERVERPROPERTY('InstanceDefaultDataPath'))").ExecuteScalar());
                // The backup file is named after the target, for example X_Test.bak. FORMAT and
                // INIT overwrite an earlier file of that name. COPY_ONLY leaves the source's
                // regular backup sequence untouched.
                string sFile = Path.Combine(sPath, sTarget + ".bak");
                command(cn, "BACKUP DATABASE @db TO DISK = @file WITH FORMAT, INIT, COPY_ONLY", "@db", sSource, "@file", sFile).ExecuteNonQuery();
                restoreFile(cn, sFile, sTarget);
            }
        }

        /// <summary>
        /// Testing mode works on "&lt;database&gt;_Test"; it is refreshed here with a copy of the
        /// live data. A hosted test database sits on its own server and is left as it is.
        /// </summary>
        private bool createTestDataBase()
        {
            // The test connection string supplies both the test server and the test database name.
            SqlConnectionStringBuilder csTest = new SqlConnectionStringBuilder(CurrentAccess.ConnectStringTest);
            // A different server name, compared without regard to case, means a hosted test
            // database. That case reports success without copying.
            if (!string.Equals(csTest.DataSource, JALRABEXDataBaseConnection.getServerName(), StringComparison.OrdinalIgnoreCase))
                return true;
            // The restore uses REPLACE, so an existing test database is overwritten with the live
            // data.
            copyDataBase(JALRABEXDataBaseConnection.getDataBaseName(), csTest.InitialCatalog);
            return true;
        }

        /// <summary>
        /// Rebuilds the indexes of every table and refreshes the statistics of the database. The
        /// caller holds the system lock (an open update of jalrabexSystemLock) for the whole run,
        /// so that table is left out: its rebuild would wait on that lock for ever.
        /// </summary>
        private bool optimiseDatabase()
        {
            // QUOTENAME brackets each schema and table name so that names with spaces or unusual
            // characters still fit into ALTER INDEX. A null result counts as failure.
            DataTable dt = JALRABEXUtility.getDataTable("SELECT QUOTENAME(SCHEMA_NAME(schema_id)) + '.' + QUOTENAME(name) AS sTable FROM sys.tables WHERE name <> 'jalrabexSystemLock' ORDER BY name", false);
            if (dt == null) return false;
            foreach (DataRow dr in dt.Rows)
            {
                // Runs on the application's shared live connection, one table at a time in name
                // order. The timeout is lifted because large tables can take long to rebuild.
                SqlCommand cmd = new SqlCommand("ALTER INDEX ALL ON " + dr["sTable"] + " REBUILD", CurrentAccess.cnPublic);
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }
            // Statistics are refreshed only after every rebuild has completed.
            SqlCommand cmdStats = new SqlCommand("EXEC sp_updatestats", CurrentAccess.cnPublic);
            cmdStats.CommandTimeout = 0;
            cmdStats.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Builds jalrabexGLTax, the GST copy of the taxed ledger lines that the GST reports read
        /// once it exists, from every current document line with a tax code. Later postings keep
        /// it up to date (AccountBL.updateAccount).
        /// </summary>
        private bool optimiseGST()
        {
            // SCHEMA_ID() without an argument gives the caller's default schema, so the check
            // looks for the table in that schema only.
            DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM sys.tables WHERE name = 'jalrabexGLTax' AND schema_id IN (SELECT SCHEMA_ID())", false);
            if (dt == null) return false;
            if (dt.Rows.Count == 0)
                GLTax.CreateTable(CurrentAccess.cnPublic);

            // One column list serves both the INSERT and the SELECT, so source and target columns
            // always line up by position. dtGstDate is added on both sides and is filled from
            // dtGLPostDate.
            string sCols = "[iGL_id], [sCompanyCode], [dtGLPostDate], [dtGLDate], [sChartCode], [isGLDebit], [sCurrencyCode], [nExchange]," +
                " [nGLTAmt], [nGLAAmt], [nGLLAmt], [sBPCode], [sGLName], [sGLDescription], [sDocuType], [sDocuNum], [sDocuRef], [sTaxCode]," +
                " [nTaxTAmt], [nTaxTTotal], [nTaxAAmt], [nTaxATotal], [nTaxLAmt], [nTaxLTotal], [sIAFName], [sIAFUEN], [dtIAFDate]," +
                " [sIAFInvoice], [sIAFPermit], [sIAFDescription], [sIAFSourceDocID], [sGLRef_9], [sF5Date], [iGLGroup]";
            // The delete and the insert go as one batch, and the table is rebuilt in full, so
            // repeated runs do not duplicate rows.
            string sSQL = "DELETE FROM jalrabexGLTax;" + Environment.NewLine;
            sSQL += "INSERT INTO jalrabexGLTax (" + sCols + ", [dtGstDate])" + Environment.NewLine;
            sSQL += "SELECT " + sCols + ", [dtGLPostDate] FROM jalrabexGL" + Environment.NewLine;
            // ISNULL treats a null tax code like an empty one, so both are left out.
            sSQL += "WHERE isCurrentDocu = 1 AND ISNULL(sTaxCode, '') <> ''";
            SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
            cmd.CommandTimeout = 0;
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// Keeps the closed period in "&lt;database&gt;_&lt;year&gt;" (a copy of the database as it
        /// stands) and marks the period archived.
        /// </summary>
        private bool archiveData()
        {
            // For example, database Books with sFY FY1 gives Books_FY1. An existing copy of that
            // name is replaced.
            copyDataBase(JALRABEXDataBaseConnection.getDataBaseName(), JALRABEXDataBaseConnection.getDataBaseName() + "_" + sFY);
            // Only the chosen period row of the current company is set to status 'A'.
            JALRABEXUtility.executeSqlQuery("UPDATE jalrabexPeriodControlDtl SET sStatus = 'A' WHERE iPeriodControlDtl_id = @Id AND sCompanyCode = @Company",
                new SqlParameter[] { new SqlParameter("@Id", iId), new SqlParameter("@Company", CurrentAccess.sCompanyCode) });
            JALRABEXAudit.InsertAuditInfo(CurrentAccess.sUserId, JALRABEXDate.NowFormatted(), "Data Archive - " + dtFrom.ToString("yyyy-MM-dd") + " to " + dtTo.ToString("yyyy-MM-dd"));
            return true;
        }

        /// <summary>
        /// Replaces the live database with the backup file sFile, which is read by the SQL Server.
        /// Every other connection to the database is dropped first.
        /// </summary>
        private bool restoreDataBase(string sFile)
        {
            // The name is read before the shared connection closes.
            string sDataBase = JALRABEXDataBaseConnection.getDataBaseName();
            // Closing the shared connection and clearing every pool means no connection from this
            // process stays attached to the database being replaced.
            CurrentAccess.cnPublic.Close();
            SqlConnection.ClearAllPools();
            try
            {
                using (SqlConnection cn = openMaster())
                    restoreFile(cn, sFile, sDataBase);
            }
            finally
            {
                // The shared connection is reopened even when the restore throws, so the
                // application keeps a working connection while the exception still reaches Shown.
                CurrentAccess.cnPublic.Open();
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Generates every automatic schedule that is due, as often as it is due; a schedule whose
        /// next date does not move (a type that makes nothing) is done once.
        /// </summary>
        private bool recurTransaction()
        {
            // Selects this company's automatic ('A') schedules whose next date, moved back by
            // iRecurAdvance days, is today or earlier. For example, a next date of the 10th with
            // an advance of 3 is picked up from the 7th.
            string sSQL = "SELECT iRecur_Id, dtNextDate FROM jalrabexRecur";
            sSQL += Environment.NewLine + "WHERE sCompanyCode = @Company";
            // Leaves out schedules with iRecurCount 0, and schedules with iRecurCount -2 whose
            // next date is past dtEndDate.
            sSQL += Environment.NewLine + "AND NOT (iRecurCount = 0 OR (iRecurCount = -2 AND dtNextDate > dtEndDate))";
            sSQL += Environment.NewLine + "AND sRecurType = 'A' AND DATEADD(d, -iRecurAdvance, CONVERT(date, dtNextDate)) <= CONVERT(date, GETDATE())";
            sSQL += Environment.NewLine + "ORDER BY dtNextDate";

            // Records, for each schedule, the next date it had when it was last generated in this
            // run.
            Dictionary<int, DateTime> dicDone = new Dictionary<int, DateTime>();
            // The query runs again after each pass because generating a schedule moves its
            // dtNextDate. A schedule three periods behind is therefore generated over three
            // passes. The loop stops when a pass generates nothing.
            while (true)
            {
                SqlCommand cmd = new SqlCommand(sSQL, CurrentAccess.cnPublic);
                cmd.Parameters.AddWithValue("@Company", CurrentAccess.sCompanyCode);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);

                bool bDone = false;
                foreach (DataRow dr in dt.Rows)
                {
                    int id = JALRABEXConvert.ToInt32(dr["iRecur_Id"]);
                    DateTime dtNext = JALRABEXConvert.ToDateTime(dr["dtNextDate"]);
                    DateTime dtLast;
                    // A schedule whose next date has not moved since its last generation is
                    // skipped, which keeps the loop from repeating it for ever.
                    if (dicDone.TryGetValue(id, out dtLast) && dtLast == dtNext) continue;
                    JALRABEXRecur.recurTransaction(id);
                    dicDone[id] = dtNext;
                    bDone = true;
                }
                if (!bDone) break;
            }
            return true;
        }

        #region Statement of account

        /// <summary>
        /// Splits the statement data by partner and renders each partner's part of SOA.rdlc to a
        /// PDF. The ageing layouts ("2") carry the partner in sBPCode, the others in BPCode (with
        /// " - job" when statements are per job). The files go to the PDF folder, or are e-mailed
        /// to each partner with the statement e-mail setting (id 2).
        /// </summary>
        private bool exportStatement(bool bAgeing, bool bEmail)
        {
            // With no data the job fails, so Shown closes the window with bSuccess false.
            if (mDataSet == null || mDataSet.Tables.Count == 0 || mDataSet.Tables[0].Rows.Count == 0)
            {
                JALRABEXMessageBox.Show("No Record", "Statement of Account");
                return false;
            }
            string sRpt = CurrentAccess.sConfigPath + "\\Reports\\SOA.rdlc";
            DataTable dtSOA = mDataSet.Tables[0];
            // The column that holds the partner depends on the layout.
            string sKey = bAgeing ? "sBPCode" : "BPCode";

            List<string> lstBP = new List<string>();
            foreach (DataRow dr in dtSOA.Rows)
            {
                // Strips any " - job" suffix so that all of a partner's job rows count as one
                // partner.
                string sCode = getBPCode(dr[sKey] + "");
                // Keeps each partner once, in the order first seen, and skips blank codes.
                if (sCode != "" && !lstBP.Contains(sCode)) lstBP.Add(sCode);
            }

            DataRow drSetting = null;
            if (bEmail)
            {
                // Only the first row of setting id 2 is used.
                DataTable dtSetting = JALRABEXUtility.getDataTable("SELECT * FROM [jalrabexEmailSetting] WHERE iEmail_id = 2", false);
                if (dtSetting == null || dtSetting.Rows.Count == 0)
                {
                    JALRABEXMessageBox.Show("No Email Setting", "Statement of Account");
                    return false;
                }
                drSetting = dtSetting.Rows[0];
                // Partners without an e-mail address are dropped before the credit check, so the
                // check counts only mails that can actually be sent.
                lstBP.RemoveAll(s => getEmail(dtSOA, sKey, s, bAgeing) == "");
                if (lstBP.Count == 0)
                {
                    JALRABEXMessageBox.Show("No partner in the statement has an email address", "Statement of Account");
                    return false;
                }
                // The job stops with no files written when the credit check for this many mails
                // fails.
                if (!JALRABEXUtility.CheckEmailCredit(lstBP.Count)) return false;
            }

            string sFolder = JALRABEXUtility.getLocalFolder("PDF");
            int iSent = 0;
            foreach (string sCode in lstBP)
            {
                // Clone copies only the schema, so each partner starts with an empty table, and
                // ImportRow then copies just that partner's rows.
                DataSet dsBP = mDataSet.Clone();
                foreach (DataRow dr in dtSOA.Rows)
                    if (getBPCode(dr[sKey] + "") == sCode) dsBP.Tables[0].ImportRow(dr);

                LocalReport report = new LocalReport();
                report.ReportPath = sRpt;
                report.EnableExternalImages = true;
                // The report is bound to the partner's rows only, under the dataset name that
                // SOA.rdlc expects.
                report.DataSources.Add(new ReportDataSource(sDSName, dsBP.Tables[0]));
                if (rptParam != null) report.SetParameters(rptParam);
                Warning[] warnings;
                string[] streams;
                string sMime, sEncoding, sExtension;
                // Rendering to PDF returns the whole file as a byte array, and that array is
                // written out next.
                byte[] bytes = report.Render("PDF", null, out sMime, out sEncoding, out sExtension, out streams, out warnings);

                // Characters that are invalid in file names are replaced with "_", for example A/B
                // gives SOA_A_B_<yyyyMMdd>.pdf. A second run on the same day overwrites the
                // earlier file.
                string sFile = Path.Combine(sFolder, "SOA_" + string.Join("_", sCode.Split(Path.GetInvalidFileNameChars())) + "_" + DateTime.Now.ToString("yyyyMMdd") + ".pdf");
                File.WriteAllBytes(sFile, bytes);

                // The PDF is also saved when e-mailing, so the folder keeps a copy of every
                // statement. Only successful sends are counted.
                if (bEmail && sendStatement(drSetting, sCode, getEmail(dtSOA, sKey, sCode, bAgeing), sFile))
                    iSent++;
            }

            if (bEmail)
                JALRABEXMessageBox.Show(iSent + " of " + lstBP.Count + " statement(s) sent", "Email");
            else
            {
                JALRABEXMessageBox.Show(lstBP.Count + " statement(s) saved in " + sFolder, "Statement of Account");
                // Opening the folder is best effort, since the files are already saved.
                try { System.Diagnostics.Process.Start(sFolder); }
                catch { }
            }
            return true;
        }

        /// <summary>
        /// For example, "C001 - J01" gives "C001". A value without " - " is returned whole.
        /// </summary>
        private static string getBPCode(string sValue)
        {
            int i = sValue.IndexOf(" - ");
            return i < 0 ? sValue : sValue.Substring(0, i);
        }

        /// <summary>
        /// For ageing data, the first of the partner's rows that has a location e-mail wins.
        /// Otherwise, and for the other layouts, the partner e-mail is looked up with flag true and
        /// then with false.
        /// </summary>
        private static string getEmail(DataTable dtSOA, string sKey, string sCode, bool bAgeing)
        {
            if (bAgeing)
            {
                foreach (DataRow dr in dtSOA.Rows)
                    if (getBPCode(dr[sKey] + "") == sCode && (dr["sBPLocationEmail"] + "") != "") return dr["sBPLocationEmail"] + "";
            }
            string sEmail = JALRABEXUtility.getBPEmail(sCode, true);
            if (sEmail == "") sEmail = JALRABEXUtility.getBPEmail(sCode, false);
            return sEmail;
        }

        private bool sendStatement(DataRow drSetting, string sCode, string sEmail, string sFile)
        {
            // The partner name fills both the [BPName] tag and the recipient's name and company.
            string sName = JALRABEXUtility.getBPName(sCode);
            string sSubject = drSetting["sEmailSubject"] + "";
            string sContent = drSetting["sEmailContent"] + "";
            // Each tag is replaced in both the subject and the body. [DocuDate] becomes today's
            // date in the application's date format.
            foreach (string[] tag in new string[][] { new[] { "[Company]", CurrentAccess.sCompanyName }, new[] { "[BPCode]", sCode },
                     new[] { "[BPName]", sName }, new[] { "[BPEmail]", sEmail }, new[] { "[DocuDate]", DateTime.Now.ToString(CurrentAccess.sDateFormat) } })
            {
                sSubject = sSubject.Replace(tag[0], tag[1]);
                sContent = sContent.Replace(tag[0], tag[1]);
            }

            NorsaVexEmailAddress emFrom = new NorsaVexEmailAddress();
            emFrom.Company = CurrentAccess.sCompanyName;
            emFrom.Email = drSetting["sEmailAddress"] + "";
            emFrom.Name = drSetting["sEmailName"] + "";
            NorsaVexEmailAddress emTo = new NorsaVexEmailAddress();
            emTo.Company = sName;
            emTo.Email = sEmail;
            emTo.Name = sName;

            // E-mail credit is deducted only after a send succeeds. A failed send returns false
            // without touching the credit.
            if (!NorsaVexEmail.SendEmailWithAttachment(new string[] { sFile }, emFrom, emTo, sSubject, sContent, "")) return false;
            JALRABEXUtility.UpdateEmailCredit();
            return true;
        }

        #endregion
    }
}
