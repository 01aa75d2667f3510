/*
 * Imports pending records from a separate interface database into the company data, with one XML
 * document per row of jalrabexInterface. On Load the form checks the licence, creates the
 * interface database and table if they are absent, and lists the companies the user may import
 * for. btnLoad copies rows that have no status into dsData: one table for Job rows and one table
 * per ticked company. btnImport walks those tables, checks each document against a template, maps
 * it onto a business object chosen by sInterfaceType, and marks the row Pass or Fail. The
 * importers switch CurrentAccess.sCompanyCode, and FormClosing puts it back.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;


namespace JALRABEX.WinApp.frmUI
{
    public partial class frmImportData : ccForm
    {
        /// <summary>
        /// These controls are declared in this half of the partial class. InitializeComponent
        /// creates and places them and wires btnLoad, btnImport and clbCompany to the handlers
        /// below.
        /// </summary>
        private Button btnImport;
        private ccTextBox txtFeedback;
        private CheckedListBox clbCompany;
        private Button btnLoad;

        /// <summary>
        /// May arrive bracketed. It is used as the prefix of three-part names such as
        /// &lt;db&gt;.dbo.jalrabexInterface.
        /// </summary>
        string sDBInterface = JALRABEXDataBaseConnection.getInterfaceDataBaseName();
        /// <summary>
        /// btnLoad_Click fills this and btnImport_Click reads it. Each table is a copy of the
        /// pending interface rows for one group, named either Job or a company code.
        /// btnImport_Click uses that name for the summary heading and to decide whether the company
        /// check applies.
        /// </summary>
        DataSet dsData = new DataSet();

        public frmImportData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the steps matters. The licence check comes first, so a non-corporate
        /// install never touches the interface database. The database is then ensured before the
        /// company list is built, so that Load and Import can query it later.
        /// </summary>
        private void frmImportData_Load(object sender, EventArgs e)
        {
            if (!JALRABEXLicenseClient.LicenseData.isCorporateVersion)
            {
                MessageBox.Show("This is Corporate Version module.");

                // Closing from inside Load is deferred with BeginInvoke, so the close runs after
                // this handler has returned. The return skips the rest of the setup.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.Close();
                });

                return;
            }

            // Passes an empty string to MenuTextStatus while the form is open. FormClosing later
            // passes this form's Name to it.
            CurrentApp.fMenu.MenuTextStatus("");

            // When the interface database is missing it is created here. If creation reports
            // failure, the user is told and the method returns before the company list is filled.
            if (!isInterfaceDataBaseExist())
            {
                if (!CreateInterfaceDatabase())
                {
                    JALRABEXMessageBox.Show("Cannot Initialize Interface database!");
                    return;
                }
            }

            string sSQL = "";

            // Admins see every company. Other users see only companies where one of their roles
            // has a module entry with menu code UAIPD. DISTINCT collapses repeats when several
            // roles grant the same company.
            if (CurrentAccess.norsavexAccType == CurrentAccess.NorsaVexAccountType.Admin)
                sSQL = "SELECT sCompanyCode, sCompanyName FROM jalrabexCompany ORDER BY sCompanyCode";
            else
            {
                sSQL = "SELECT DISTINCT jalrabexModule.sCompanyCode, jalrabexCompany.sCompanyName FROM jalrabexCompany";
                sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexModule ON jalrabexModule.sCompanyCode = jalrabexCompany.sCompanyCode";
                sSQL += System.Environment.NewLine + "LEFT OUTER JOIN jalrabexUserRole ON jalrabexModule.sRoleId = jalrabexUserRole.sRoleId";
                // The user id is passed through convertStringtoSQL before it is placed between the
                // single quotes.
                sSQL += System.Environment.NewLine + "WHERE sUserId = '" + JALRABEXUtility.convertStringtoSQL(CurrentAccess.sUserId) + "' AND sMenuCode = 'UAIPD'";
                sSQL += System.Environment.NewLine + "ORDER BY jalrabexModule.sCompanyCode";
            }

            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            // Each item keeps the code as its Value and "code - name" as its Text, so code A01
            // with name Alpha shows as A01 - Alpha. Items are added already ticked, so by default
            // the next Load includes every listed company.
            foreach (DataRow dr in dt.Rows)
                clbCompany.Items.Add(new JALRABEXListItemString("" + dr["sCompanyCode"], "" + dr["sCompanyCode"] + " - " + dr["sCompanyName"]), true);

            txtFeedback.Text = "";
            // Import stays disabled until btnLoad_Click finds at least one pending row.
            btnImport.Enabled = false;
        }

        /// <summary>
        /// Each importer except the Job one overwrites CurrentAccess.sCompanyCode with the company
        /// of its record. This handler restores the login company when the form closes. It also
        /// passes this form's Name to MenuTextStatus, in place of the empty string passed in Load.
        /// </summary>
        private void frmImportData_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Recover
            CurrentAccess.sCompanyCode = CurrentAccess.sLoginCompanyCode;
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        /// <summary>
        /// Looks in master.dbo.sysdatabases for a database named after the main database with
        /// _Interface appended; main database Acc gives Acc_Interface. Any exception, such as a
        /// failed query, counts as absent, so Load then tries to create the database.
        /// </summary>
        public static bool isInterfaceDataBaseExist()
        {
            try
            {
                string sSQL = @"SELECT * FROM master.dbo.sysdatabases WHERE name='" + JALRABEXDataBaseConnection.getDataBaseName() + "_Interface'";
                DataTable dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];

                if (dt.Rows.Count == 0) return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the interface database beside the current database's data file, then creates its
        /// single table. Returns false only when getDataBaseLocation gives an empty folder.
        /// Otherwise it returns true once both statements have been passed to executeSqlQuery.
        /// </summary>
        private bool CreateInterfaceDatabase()
        {
            string sDBLocation = getDataBaseLocation();

            if (sDBLocation == "") return false;

            //----------------
            string sDBName = sDBInterface;

            // sDBInterface may be bracketed. The bare name is needed for the logical file names
            // and the file path, while the CREATE statements keep the original form. Example:
            // [Acc_Interface] becomes Acc_Interface. A name that only starts with [ is left
            // unchanged, because the first and last characters together must be exactly [].
            if (sDBName.Substring(0, 1) + sDBName.Substring(sDBName.Length - 1) == "[]")
                sDBName = sDBName.Substring(1, sDBName.Length - 2);

            // The folder from getDataBaseLocation already ends with a backslash, so appending the
            // bare name gives the file path without an extension. Example: D:\Data\ plus
            // Acc_Interface.
            sDBLocation += sDBName;
            //----------------

            string sSQL = @"CREATE DATABASE " + sDBInterface + @" ON  PRIMARY( NAME = N'" + sDBName + @"', 
 FILENAME = N'" + sDBLocation + @".mdf' , SIZE = 50176KB , MAXSIZE = UNLIMITED, FILEGROWTH = 1024KB ) LOG ON 
( NAME = N'" + sDBName + @"_log', FILENAME = N'" + sDBLocation + @"_1.ldf' , SIZE = 199296KB , 
MAXSIZE = 2048GB , FILEGROWTH = 10%)";
            // The data file takes .mdf and the log file takes _1.ldf appended to that path. Sizes
            // and growth are fixed in the statement.
            JALRABEXUtility.executeSqlQuery(sSQL);

            // The three-part name puts the table in the new database, whichever database the
            // connection is using. iInterface_id is the clustered primary key that the Pass and
            // Fail updates target. sInterfaceStatus is nullable, and a NULL status is what
            // btnLoad_Click treats as pending.
            sSQL = @"CREATE TABLE " + sDBInterface + @".dbo.jalrabexInterface ([iInterface_id] [int] NOT NULL,[sInterfaceSystem] [nvarchar](50) NOT NULL,[sInterfaceType] [nvarchar](50) NOT NULL,[sInterfaceData] [nvarchar](MAX) NOT NULL,[dtInterfaceInsertDate] [datetime] NOT NULL,[dtInterfaceImportDate] [datetime] NULL,[sInterfaceStatus] [nvarchar](50) NULL,[sInterfaceMessage] [nvarchar](MAX) NULL,[sInsert_id] [varchar](50) NULL,[dtInsert_dt] [datetime] NULL,[sLastUpdate_id] [varchar](50) NULL,[dtLastUpdate_dt] [datetime] NULL,[iConcurrency_id] [smallint] NULL,CONSTRAINT [PK_jalrabexInterface] PRIMARY KEY CLUSTERED ([iInterface_id] ASC)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]";
            JALRABEXUtility.executeSqlQuery(sSQL);

            return true;
        }

        /// <summary>
        /// Returns the folder of the current database's data file, with the trailing backslash
        /// kept; in sys.master_files, type 0 is the rows data file. Example: D:\Data\Acc.mdf gives
        /// D:\Data\. No row gives an empty string through the catch. A path with no backslash also
        /// gives an empty string, because LastIndexOf returns -1 and Substring(0, 0) is empty. The
        /// query itself runs outside the try.
        /// </summary>
        private static string getDataBaseLocation()
        {
            string sSQL = @"SELECT physical_name AS current_file_location FROM sys.master_files WHERE database_id = DB_ID() AND type = 0";
            DataTable dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];

            string dLocation;
            string sRtn;

            try
            {
                dLocation = dt.Rows[0]["current_file_location"].ToString();
                sRtn = dLocation.Substring(0, dLocation.LastIndexOf(@"\") + 1);
            }
            catch
            {
                sRtn = "";
            }

            return sRtn;
        }

        /// <summary>
        /// Rebuilds dsData from scratch on each click. Only rows whose sInterfaceStatus is NULL are
        /// taken, so rows already marked Pass or Fail are not loaded again. Job rows are loaded
        /// whichever companies are ticked, and every other type is loaded once per ticked company.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            txtFeedback.Text = "";
            string sMsg = "";

            // The old tables must be removed first. Table names repeat on every load, and a
            // DataSet rejects two tables with the same name.
            dsData.Tables.Clear();

            this.Cursor = Cursors.WaitCursor;

            //Job
            string sSQL = "SELECT * FROM " + sDBInterface + ".dbo.jalrabexInterface WHERE sInterfaceType = 'Job' AND sInterfaceStatus IS NULL";
            DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

            if (dt.Rows.Count != 0)
            {
                DataTable dtJob = new DataTable();

                // The copy is a standalone table that can be renamed and added to dsData. The name
                // Job tells btnImport_Click to skip the company check for these rows.
                dtJob = dt.Copy();
                dtJob.TableName = "Job";

                dsData.Tables.Add(dtJob);
                
                sMsg = "Job:";
                sMsg += System.Environment.NewLine + "Total Number of Records to be imported:" + dt.Rows.Count.ToString();
            }

            //Interface
            foreach (JALRABEXListItemString LI in clbCompany.CheckedItems)
            {
                sSQL = "SELECT * FROM " + sDBInterface + ".dbo.jalrabexInterface";
                sSQL += System.Environment.NewLine + "WHERE sInterfaceType <> 'Job' AND sInterfaceStatus IS NULL";
                // Rows are matched to a company by a text search of the raw XML. The pattern needs
                // the exact element text <sCompanyCode>A01</sCompanyCode> for code A01, so spaces
                // or attributes inside that element keep a row out. btnImport_Click repeats the
                // check on the parsed document.
                sSQL += System.Environment.NewLine + "AND sInterfaceData LIKE '%<sCompanyCode>" + JALRABEXUtility.convertStringtoSQL(LI.Value) + "</sCompanyCode>%'";

                dt = JALRABEXUtility.getDataTable(sSQL, false);  

                if (dt.Rows.Count != 0)
                {
                    DataTable dtJob = new DataTable();

                    dtJob = dt.Copy();
                    // The table takes the company code as its name. btnImport_Click compares that
                    // name with every sCompanyCode element in each document.
                    dtJob.TableName = LI.Value;

                    dsData.Tables.Add(dtJob);

                    // The feedback lists each group that has rows, followed by its row count. A
                    // company block starts on a new line when something has already been written.
                    if (sMsg == "")
                        sMsg += LI.Text;
                    else
                        sMsg += System.Environment.NewLine + LI.Text + ":";

                    sMsg += System.Environment.NewLine + "Total Number of Records to be imported:" + dt.Rows.Count.ToString();
                }
            }

            this.Cursor = Cursors.Default;

            // Import is enabled here only when some group has rows. The empty-dataset guard at the
            // start of btnImport_Click covers a button left enabled by an earlier load.
            if (dsData.Tables.Count != 0)
            { 
                txtFeedback.Text = sMsg;
                btnImport.Enabled = true;
            }
            else
                txtFeedback.Text = "There is no record to be imported";
        }

        /// <summary>
        /// Imports every loaded row. Each row has its own try, so any exception fails only that row
        /// and the loop moves on; causes include parsing, template checks, a company mismatch, an
        /// unknown type or the business object's insert. Fail records the exception message. Both
        /// buttons are disabled during the run, and only Load is re-enabled afterwards, so a new
        /// Load is needed before the next import.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (dsData.Tables.Count == 0)
            {
                btnImport.Enabled = false;
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            btnLoad.Enabled = false;
            btnImport.Enabled = false;

            txtFeedback.Text = "Importing Data. Please Wait......";

            string sMsg = "";
            string sSQL;
            // One timestamp serves the whole run. Every record gets it as dtInterfaceImportDate,
            // and as its insert and update time wherever the XML asks for recalculation.
            string dtPostDate = JALRABEXDate.DateToDBString( JALRABEXDate.Now() );

            bool isJob = false;

            // Tables run in the order they were added: Job first when present, then companies in
            // list order.
            foreach (DataTable dts in dsData.Tables)
            {
                int iCountSuccess = 0;
                int iCountFail = 0;

                string sTableName = dts.TableName;
                // Summary heading: Job, or the code plus company name, such as A01 - Alpha. An
                // unknown code leaves the name part empty.
                if (sTableName != "Job") sTableName += " - " + getCompanyName(sTableName);

                foreach (DataRow dr in dts.Rows)
                {
                    try
                    {
                        string sRemark = "";  //For Key in warning message

                        //Create XML
                        string sInterfaceType = "" + dr["sInterfaceType"];
                        XmlDocument xmlDoc = new XmlDocument();
                        // With XmlResolver set to null, LoadXml resolves no external resources,
                        // such as DTDs or external entities, that the document references.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml("" + dr["sInterfaceData"]);

                        // Only company tables are checked. Every sCompanyCode element anywhere in
                        // the document, in the header or a detail, must equal the table's code,
                        // ignoring case. One mismatch fails the whole record, because the LIKE in
                        // btnLoad_Click only proved that one matching element exists.
                        if (dts.TableName != "Job")
                        {
                            foreach (XmlNode nCompany in xmlDoc.GetElementsByTagName("sCompanyCode"))
                            {
                                if (!string.Equals(nCompany.InnerText, dts.TableName, StringComparison.OrdinalIgnoreCase))
                                {
                                    System.Exception ex = new System.Exception("Company Code does not match the selected company : " + dts.TableName);
                                    throw ex;
                                }
                            }
                        }

                        // Dispatch uses the row's sInterfaceType column, matched exactly and with
                        // case, not anything inside the XML. Each importer reports a problem by
                        // throwing, and the catch below handles it.
                        if (sInterfaceType == "IV")
                            ImportInterfaceIV(xmlDoc, dtPostDate);
                        else if (sInterfaceType == "DN")
                            ImportInterfaceDN(xmlDoc, dtPostDate);
                        else if (sInterfaceType == "CN")
                            ImportInterfaceCN(xmlDoc, dtPostDate);
                        else if (sInterfaceType == "PO")
                            ImportInterfacePO(xmlDoc, dtPostDate);
                        else if (sInterfaceType == "PV")
                            ImportInterfacePV(xmlDoc, dtPostDate);
                        else if (sInterfaceType == "Job")
                        {
                            ImportInterfaceJob(xmlDoc, dtPostDate);
                            // Records that at least one Job row went through, so the job refresh
                            // runs once this table's rows are done.
                            isJob = true;
                        }
                        else
                        {
                            System.Exception ex = new System.Exception("Invalid Interface Type");
                            throw ex;
                        }

                        // Reached only when the importer returned without throwing. The row is
                        // marked Pass with the run timestamp, and because its status is no longer
                        // NULL, the next Load skips it.
                        sSQL = "UPDATE " + sDBInterface + ".dbo.jalrabexInterface";
                        sSQL += System.Environment.NewLine + "SET sInterfaceStatus = 'Pass', dtInterfaceImportDate = '" + dtPostDate + "'";
                        if (sRemark != "") sSQL += System.Environment.NewLine + ", sInterfaceMessage = '" + sRemark + "'";
                        sSQL += System.Environment.NewLine + "WHERE iInterface_id = " + dr["iInterface_id"];
                        JALRABEXUtility.executeSqlQuery(sSQL);

                        iCountSuccess++;
                    }
                    catch (Exception ex)
                    {
                        // The exception message goes through convertStringtoSQL before it is
                        // quoted. dtInterfaceImportDate is left NULL for a failed row.
                        sSQL = "UPDATE " + sDBInterface + ".dbo.jalrabexInterface";
                        sSQL += System.Environment.NewLine + "SET sInterfaceStatus = 'Fail', sInterfaceMessage = '" + JALRABEXUtility.convertStringtoSQL( ex.Message ) + "'";
                        sSQL += System.Environment.NewLine + "WHERE iInterface_id = " + dr["iInterface_id"];
                        JALRABEXUtility.executeSqlQuery(sSQL);

                        iCountFail++;
                    }
                }

                // Runs after a table's rows are finished rather than once per row. It stamps
                // jalrabexJob's last-update time and refreshes the job list held in
                // CurrentAccess.buffer.
                if (isJob)
                {
                    //Update Table LastUpdate Datetime
                    JALRABEXUtility.updateTableLastUpdate( "jalrabexJob" );

                    //ReLoad Job
                    CurrentAccess.buffer.bfJob.Refresh(); 
                }
                
                // Example line: A01 - Alpha, then Total Number of Records imported: Success(3)
                // Fail (1).
                sMsg += System.Environment.NewLine + sTableName + System.Environment.NewLine + "Total Number of Records imported: Success(" + iCountSuccess.ToString() + ")   Fail (" + iCountFail.ToString() + ")";
            }

            this.Cursor = Cursors.Default;

            txtFeedback.Text = "Importing Completed" + System.Environment.NewLine + sMsg;

            // Import stays disabled, and dsData still holds the same tables until the next Load
            // replaces them.
            btnLoad.Enabled = true;
        }

        /// <summary>
        /// Looks up one company through the Company business object, filtered on sCompanyCode.
        /// Returns the name from the first row read, or an empty string when the code has no row.
        /// </summary>
        public string getCompanyName(string sCode)
        {
            Company BO = new Company(CurrentAccess.cnPublic);

            BO.sCompanyCode = sCode;
            BO.WhereFilter = CompanyDC.WhereFilters.sCompanyCode;

            BO.Open(false);

            if (BO.Read())
                return BO.sCompanyName;
            else
                return "";
        }

        /// <summary>
        /// Builds an IVBL header and its detail lines from the document, then inserts them. The
        /// header comes from the first jalrabexIV element, and a detail line comes from every
        /// jalrabexIVDtl element in the document. Each element is checked against the template
        /// before its values are read, so a missing tag fails the record with a list of every
        /// missing tag rather than at the first failed read.
        /// </summary>
        private void ImportInterfaceIV(XmlDocument xml, string sDateTime)
        {
            // If the document has no jalrabexIV element, this is null and checkInterfaceInternal
            // fails the record with a null reference.
            XmlNode nMaster = xml.GetElementsByTagName("jalrabexIV")[0];
            XmlNodeList nDetails = xml.GetElementsByTagName("jalrabexIVDtl");

            checkInterfaceInternal(nMaster);
            //----------------

            IVBL BO = new IVBL(CurrentAccess.cnPublic);

            // This switches shared state to the record's company before the business object is
            // filled. It is not restored here, so it stays on the last imported company until
            // FormClosing resets it.
            CurrentAccess.sCompanyCode = nMaster["sCompanyCode"].InnerText;

            BO.sCompanyCode = CurrentAccess.sCompanyCode;
            // A field passed to getRecalculateValue keeps the XML text unless the element's
            // Recalculate attribute is exactly Yes. In that case the second argument is stored
            // instead, which for dtPostDate is the fixed literal [|].
            BO.dtPostDate = getRecalculateValue( nMaster["dtPostDate"], "[|]" );
            BO.dtIVDate = nMaster["dtIVDate"].InnerText;
            BO.sIVNum = nMaster["sIVNum"].InnerText;
            BO.sBPCode = nMaster["sBPCode"].InnerText;
            BO.sBPLocationCode = nMaster["sBPLocationCode"].InnerText;
            BO.sIVSubject = nMaster["sIVSubject"].InnerText;
            BO.sIVRef = nMaster["sIVRef"].InnerText;
            BO.sIVPayTerm = nMaster["sIVPayTerm"].InnerText;
            // These lookups use values set just above, so the header assignments must keep this
            // order. The terms need sIVPayTerm, the due date needs dtIVDate and sIVPayTerm, and
            // the exchange rate needs sCurrencyCode and dtIVDate. Each lookup runs before
            // getRecalculateValue is called, so it runs even when the XML value is kept, and if it
            // throws, the record fails either way.
            BO.sIVTerms = getRecalculateValue( nMaster["sIVTerms"], JALRABEXUtility.getPayTermName(BO.sIVPayTerm) );
            BO.dtIVDueDate = getRecalculateValue( nMaster["dtIVDueDate"], JALRABEXDate.DateToDBString( JALRABEXUtility.getDueDate(JALRABEXConvert.ToDateTime(BO.dtIVDate), BO.sIVPayTerm) ) );
            BO.sEmployeeCode = nMaster["sEmployeeCode"].InnerText;
            BO.sCurrencyCode = nMaster["sCurrencyCode"].InnerText;
            BO.nIVExchange = getRecalculateValue( nMaster["nIVExchange"], JALRABEXUtility.getExchangeRate(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtIVDate)) );
            BO.sIVRemark = nMaster["sIVRemark"].InnerText;
            BO.isIVInclusive = JALRABEXConvert.ToBoolean( nMaster["isIVInclusive"].InnerText );
            BO.isIVCashSale = JALRABEXConvert.ToBoolean( nMaster["isIVCashSale"].InnerText );
            BO.sIVChartBank = nMaster["sIVChartBank"].InnerText;

            BO.isIVVoid = false;
            // An imported IV is never void. isIVOpen takes the element text, or its Default
            // attribute when the text is blank after trimming, and it later chooses between
            // tranOpenInsert and tranInsert.
            BO.isIVOpen = JALRABEXConvert.ToBoolean(getDefaultValue(nMaster["isIVOpen"]));

            // When recalculated, the title falls back to the sIVDocuTitle column of
            // CurrentAccess.drSystemDefault.
            BO.sDocuTitle = getRecalculateValue( nMaster["sDocuTitle"], "" + CurrentAccess.drSystemDefault["sIVDocuTitle"] );
            BO.sDocuRef1 = nMaster["sDocuRef1"].InnerText;
            BO.sDocuRef2 = nMaster["sDocuRef2"].InnerText;
            BO.sDocuRef3 = nMaster["sDocuRef3"].InnerText;
            BO.sDocuRef4 = nMaster["sDocuRef4"].InnerText;
            BO.sDocuRef5 = nMaster["sDocuRef5"].InnerText;

            BO.sBPLocationCode2 = nMaster["sBPLocationCode2"].InnerText;
            BO.sBPLocationCode3 = nMaster["sBPLocationCode3"].InnerText;
            BO.sBPLocationCode4 = nMaster["sBPLocationCode4"].InnerText;
            BO.sIVComment = nMaster["sIVComment"].InnerText;

            // When recalculated, the audit fields take the current user id and the run timestamp.
            BO.sInsert_id = getRecalculateValue( nMaster["sInsert_id"], CurrentAccess.sUserId );
            BO.dtInsert_dt = getRecalculateValue( nMaster["dtInsert_dt"], sDateTime );
            BO.sLastUpdate_id = getRecalculateValue( nMaster["sLastUpdate_id"], CurrentAccess.sUserId );
            BO.dtLastUpdate_dt = getRecalculateValue( nMaster["dtLastUpdate_dt"], sDateTime );

            int iTDecimal, iADecimal, iLDecimal;
            // Decimal places for the three amount sets; getCurrencyDecimal explains how each is
            // chosen.
            getCurrencyDecimal(BO.sCurrencyCode, out iTDecimal, out iADecimal, out iLDecimal);

            // The rate for the company Gst currency is looked up once per document, at the
            // document date, and reused for every line's L amounts.
            decimal nIVGstExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtIVDate));
            //----------------

            BO.DtlList.Clear();

            // Each detail element becomes a new line with TransType Insert. The amounts form a
            // chain where each step uses the ones before it. When a step keeps its XML value, that
            // value feeds the recalculated steps after it.
            foreach (XmlNode nDetail in nDetails)
            {
                checkInterfaceInternal(nDetail);
                //----------------
                IVBL.DtlBO Dtl = new IVBL.DtlBO();

                Dtl.TransType = VALNOLIATransTypeEnum.Insert;
                Dtl.sItemChart = nDetail["sItemChart"].InnerText;
                Dtl.sIVDtlSN = nDetail["sIVDtlSN"].InnerText;
                Dtl.sItemCode = nDetail["sItemCode"].InnerText;
                Dtl.sStockLot = nDetail["sStockLot"].InnerText;
                Dtl.sIVDtlDescription = nDetail["sIVDtlDescription"].InnerText;
                Dtl.nIVDtlQty = JALRABEXConvert.ToDecimal( nDetail["nIVDtlQty"].InnerText );
                Dtl.nIVDtlPrice = JALRABEXConvert.ToDecimal( nDetail["nIVDtlPrice"].InnerText );
                // Example: with Recalculate Yes, quantity 3, price 10.5 and iTDecimal 2 are passed
                // to calculatePrice. With any other value, the element's own number is used.
                Dtl.nIVDtlAmount = getRecalculateValue( nDetail["nIVDtlAmount"], JALRABEXUtility.calculatePrice(Dtl.nIVDtlQty, Dtl.nIVDtlPrice, iTDecimal) );
                Dtl.sIVDtlUOM = nDetail["sIVDtlUOM"].InnerText;
                Dtl.nIVDtlDiscPct = JALRABEXConvert.ToDecimal( nDetail["nIVDtlDiscPct"].InnerText );
                Dtl.nIVDtlDiscAmt = JALRABEXConvert.ToDecimal( nDetail["nIVDtlDiscAmt"].InnerText );
                Dtl.sTaxCode = nDetail["sTaxCode"].InnerText;

                // The order of the three T values depends on isIVInclusive. When inclusive, TTotal
                // comes first from the amount and discounts, then TGst from TTotal, then TAmt from
                // TTotal and TGst. When exclusive, TAmt comes first, then TGst from TAmt, then
                // TTotal from both. Changing the order would pass calculateTGst a value that has
                // not been set yet.
                if (BO.isIVInclusive)
                {
                    Dtl.nIVDtlTTotal = getRecalculateValue( nDetail["nIVDtlTTotal"], JALRABEXUtility.calculateTAmt(Dtl.nIVDtlAmount, Dtl.nIVDtlDiscPct, Dtl.nIVDtlDiscAmt, iTDecimal) );
                    Dtl.nIVDtlTGst = getRecalculateValue( nDetail["nIVDtlTGst"], JALRABEXUtility.calculateTGst(BO.isIVInclusive, Dtl.nIVDtlTTotal, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nIVDtlTAmt = getRecalculateValue( nDetail["nIVDtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nIVDtlTTotal, Dtl.nIVDtlTGst, iTDecimal) );
                }
                else
                {
                    Dtl.nIVDtlTAmt = getRecalculateValue( nDetail["nIVDtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nIVDtlAmount, Dtl.nIVDtlDiscPct, Dtl.nIVDtlDiscAmt, iTDecimal) );
                    Dtl.nIVDtlTGst = getRecalculateValue( nDetail["nIVDtlTGst"], JALRABEXUtility.calculateTGst(BO.isIVInclusive, Dtl.nIVDtlTAmt, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nIVDtlTTotal = getRecalculateValue( nDetail["nIVDtlTTotal"], JALRABEXUtility.calculateTotal(Dtl.nIVDtlTAmt, Dtl.nIVDtlTGst, iTDecimal) );
                }

                // The A amounts convert the T amount and T Gst with the header exchange rate,
                // through convertAmountToAccountCurrency. ATotal then comes from calculateTotal of
                // the two at iADecimal places.
                Dtl.nIVDtlAAmt = getRecalculateValue( nDetail["nIVDtlAAmt"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtIVDate), BO.nIVExchange, Dtl.nIVDtlTAmt) );
                Dtl.nIVDtlAGst = getRecalculateValue( nDetail["nIVDtlAGst"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtIVDate), BO.nIVExchange, Dtl.nIVDtlTGst) );
                Dtl.nIVDtlATotal = getRecalculateValue( nDetail["nIVDtlATotal"], JALRABEXUtility.calculateTotal(Dtl.nIVDtlAAmt, Dtl.nIVDtlAGst, iADecimal) );

                // The L amounts convert the A amounts with the company Gst currency and the rate
                // fetched before the loop, at iLDecimal places. LTotal comes from calculateTotal
                // of LAmt and LGst.
                Dtl.nIVDtlLAmt = getRecalculateValue( nDetail["nIVDtlLAmt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtIVDate), nIVGstExchange, Dtl.nIVDtlAAmt, iLDecimal) );
                Dtl.nIVDtlLGst = getRecalculateValue( nDetail["nIVDtlLGst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtIVDate), nIVGstExchange, Dtl.nIVDtlAGst, iLDecimal) );
                Dtl.nIVDtlLTotal = getRecalculateValue( nDetail["nIVDtlLTotal"], JALRABEXUtility.calculateTotal(Dtl.nIVDtlLAmt, Dtl.nIVDtlLGst, iLDecimal) );

                Dtl.sJobCode = nDetail["sJobCode"].InnerText;
                Dtl.sWarehouseCode = nDetail["sWarehouseCode"].InnerText;
                Dtl.sStockLocation = nDetail["sStockLocation"].InnerText;
                Dtl.sIVDtlRemark = nDetail["sIVDtlRemark"].InnerText;
                // An imported line carries no source reference: the reference number and document
                // type are blank, and iIVDtlRefLine is set to null through FieldToNull.
                Dtl.sIVDtlRefNum = "";
                Dtl.FieldToNull(IVDtlDCSchema.iIVDtlRefLine);
                Dtl.sDocuType = "";
                // When Recalculate is Yes, each chart code takes the fixed literal [|].
                Dtl.sIVChartDebit = getRecalculateValue( nDetail["sIVChartDebit"], "[|]" );
                Dtl.sIVChartCredit = getRecalculateValue( nDetail["sIVChartCredit"], "[|]" );
                Dtl.sIVChartTax = getRecalculateValue( nDetail["sIVChartTax"], "[|]"  );
                Dtl.sIVChartCost = getRecalculateValue(nDetail["sIVChartCost"], "[|]");
                Dtl.sIVChartStock = getRecalculateValue(nDetail["sIVChartStock"], "[|]");

                //Hidden field
                Dtl.nIVDtlCost = getRecalculateValue( nDetail["nIVDtlCost"], 0 );
                //----------------

                BO.DtlList.Add(Dtl);
            }

            // An open record goes through tranOpenInsert. Otherwise tranInsert receives the
            // RunNumCode attribute of the sIVNum element; an element without that attribute throws
            // here and fails the record.
            if (BO.isIVOpen)
                BO.tranOpenInsert();
            else
                BO.tranInsert(nMaster["sIVNum"].Attributes["RunNumCode"].Value, true);
        }

        /// <summary>
        /// Same flow as ImportInterfaceIV, but for jalrabexDN elements mapped onto a CDBL object.
        /// There is no open-record branch, so tranInsert is always called. Each detail line also
        /// gets isCDItemRemark, which when recalculated comes from isItemRemark for the line's item
        /// code.
        /// </summary>
        private void ImportInterfaceDN(XmlDocument xml, string sDateTime)
        {
            XmlNode nMaster = xml.GetElementsByTagName("jalrabexDN")[0];
            XmlNodeList nDetails = xml.GetElementsByTagName("jalrabexDNDtl");

            checkInterfaceInternal(nMaster);
            //----------------

            CDBL BO = new CDBL(CurrentAccess.cnPublic);
            CurrentAccess.sCompanyCode = nMaster["sCompanyCode"].InnerText;

            BO.sCompanyCode = CurrentAccess.sCompanyCode;
            BO.dtPostDate = getRecalculateValue( nMaster["dtPostDate"], "[|]" );
            BO.dtCDDate = nMaster["dtCDDate"].InnerText;
            BO.sCDNum = nMaster["sCDNum"].InnerText;
            BO.sBPCode = nMaster["sBPCode"].InnerText;
            BO.sBPLocationCode = nMaster["sBPLocationCode"].InnerText;
            BO.sCDSubject = nMaster["sCDSubject"].InnerText;
            BO.sCDRef = nMaster["sCDRef"].InnerText;
            BO.sCDPayTerm = nMaster["sCDPayTerm"].InnerText;
            BO.sCDTerms = getRecalculateValue( nMaster["sCDTerms"], JALRABEXUtility.getPayTermName(BO.sCDPayTerm) );
            BO.dtCDDueDate = getRecalculateValue( nMaster["dtCDDueDate"], JALRABEXDate.DateToDBString( JALRABEXUtility.getDueDate(JALRABEXConvert.ToDateTime(BO.dtCDDate), BO.sCDPayTerm) ) );
            BO.sEmployeeCode = nMaster["sEmployeeCode"].InnerText;
            BO.sCurrencyCode = nMaster["sCurrencyCode"].InnerText;
            BO.nCDExchange = getRecalculateValue( nMaster["nCDExchange"], JALRABEXUtility.getExchangeRate(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtCDDate)) );
            BO.sCDRemark = nMaster["sCDRemark"].InnerText;
            BO.isCDInclusive = JALRABEXConvert.ToBoolean( nMaster["isCDInclusive"].InnerText );
            BO.isCDInventory = JALRABEXConvert.ToBoolean( nMaster["isCDInventory"].InnerText );

            BO.isCDVoid = false;
            // isCDDebit true sets this apart from ImportInterfaceCN, which fills the same CDBL
            // type with isCDDebit false.
            BO.isCDDebit = true;
            BO.isCDCustomer = true;

            BO.sDocuTitle = getRecalculateValue( nMaster["sDocuTitle"], "" + CurrentAccess.drSystemDefault["sDNDocuTitle"] );
            BO.sDocuRef1 = nMaster["sDocuRef1"].InnerText;
            BO.sDocuRef2 = nMaster["sDocuRef2"].InnerText;
            BO.sDocuRef3 = nMaster["sDocuRef3"].InnerText;
            BO.sDocuRef4 = nMaster["sDocuRef4"].InnerText;
            BO.sDocuRef5 = nMaster["sDocuRef5"].InnerText;

            BO.sBPLocationCode2 = nMaster["sBPLocationCode2"].InnerText;
            BO.sBPLocationCode3 = nMaster["sBPLocationCode3"].InnerText;
            BO.sBPLocationCode4 = nMaster["sBPLocationCode4"].InnerText;
            BO.sCDComment = nMaster["sCDComment"].InnerText;

            BO.sInsert_id = getRecalculateValue( nMaster["sInsert_id"], CurrentAccess.sUserId );
            BO.dtInsert_dt = getRecalculateValue( nMaster["dtInsert_dt"], sDateTime );
            BO.sLastUpdate_id = getRecalculateValue( nMaster["sLastUpdate_id"], CurrentAccess.sUserId );
            BO.dtLastUpdate_dt = getRecalculateValue( nMaster["dtLastUpdate_dt"], sDateTime );

            int iTDecimal, iADecimal, iLDecimal;
            getCurrencyDecimal(BO.sCurrencyCode, out iTDecimal, out iADecimal, out iLDecimal);

            // Fetched once per document and used for every line's L amounts, the same way as in
            // the IV import.
            decimal nCDGstExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtCDDate));
            //----------------

            BO.DtlList.Clear();

            foreach (XmlNode nDetail in nDetails)
            {
                checkInterfaceInternal(nDetail);
                //----------------
                CDBL.DtlBO Dtl = new CDBL.DtlBO();

                Dtl.TransType = VALNOLIATransTypeEnum.Insert;
                Dtl.sItemChart = nDetail["sItemChart"].InnerText;
                Dtl.sCDDtlSN = nDetail["sCDDtlSN"].InnerText;
                Dtl.sItemCode = nDetail["sItemCode"].InnerText;
                Dtl.sStockLot = nDetail["sStockLot"].InnerText;
                Dtl.sCDDtlDescription = nDetail["sCDDtlDescription"].InnerText;
                Dtl.nCDDtlQty = JALRABEXConvert.ToDecimal( nDetail["nCDDtlQty"].InnerText );
                Dtl.nCDDtlPrice = JALRABEXConvert.ToDecimal( nDetail["nCDDtlPrice"].InnerText );
                Dtl.nCDDtlAmount = getRecalculateValue( nDetail["nCDDtlAmount"], JALRABEXUtility.calculatePrice(Dtl.nCDDtlQty, Dtl.nCDDtlPrice, iTDecimal) );
                Dtl.sCDDtlUOM = nDetail["sCDDtlUOM"].InnerText;
                Dtl.nCDDtlDiscPct = JALRABEXConvert.ToDecimal( nDetail["nCDDtlDiscPct"].InnerText );
                Dtl.nCDDtlDiscAmt = JALRABEXConvert.ToDecimal( nDetail["nCDDtlDiscAmt"].InnerText );
                Dtl.sTaxCode = nDetail["sTaxCode"].InnerText;

                // The same inclusive and exclusive ordering as the IV lines, and for the same
                // reason.
                if (BO.isCDInclusive)
                {
                    Dtl.nCDDtlTTotal = getRecalculateValue( nDetail["nCDDtlTTotal"], JALRABEXUtility.calculateTAmt(Dtl.nCDDtlAmount, Dtl.nCDDtlDiscPct, Dtl.nCDDtlDiscAmt, iTDecimal) );
                    Dtl.nCDDtlTGst = getRecalculateValue( nDetail["nCDDtlTGst"], JALRABEXUtility.calculateTGst(BO.isCDInclusive, Dtl.nCDDtlTTotal, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nCDDtlTAmt = getRecalculateValue( nDetail["nCDDtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nCDDtlTTotal, Dtl.nCDDtlTGst, iTDecimal) );
                }
                else
                {
                    Dtl.nCDDtlTAmt = getRecalculateValue( nDetail["nCDDtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nCDDtlAmount, Dtl.nCDDtlDiscPct, Dtl.nCDDtlDiscAmt, iTDecimal) );
                    Dtl.nCDDtlTGst = getRecalculateValue( nDetail["nCDDtlTGst"], JALRABEXUtility.calculateTGst(BO.isCDInclusive, Dtl.nCDDtlTAmt, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nCDDtlTTotal = getRecalculateValue( nDetail["nCDDtlTTotal"], JALRABEXUtility.calculateTotal(Dtl.nCDDtlTAmt, Dtl.nCDDtlTGst, iTDecimal) );
                }

                Dtl.nCDDtlAAmt = getRecalculateValue( nDetail["nCDDtlAAmt"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtCDDate), BO.nCDExchange, Dtl.nCDDtlTAmt) );
                Dtl.nCDDtlAGst = getRecalculateValue( nDetail["nCDDtlAGst"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtCDDate), BO.nCDExchange, Dtl.nCDDtlTGst) );
                Dtl.nCDDtlATotal = getRecalculateValue( nDetail["nCDDtlATotal"], JALRABEXUtility.calculateTotal(Dtl.nCDDtlAAmt, Dtl.nCDDtlAGst, iADecimal) );

                Dtl.nCDDtlLAmt = getRecalculateValue( nDetail["nCDDtlLAmt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtCDDate), nCDGstExchange, Dtl.nCDDtlAAmt, iLDecimal) );
                Dtl.nCDDtlLGst = getRecalculateValue( nDetail["nCDDtlLGst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtCDDate), nCDGstExchange, Dtl.nCDDtlAGst, iLDecimal) );
                Dtl.nCDDtlLTotal = getRecalculateValue( nDetail["nCDDtlLTotal"], JALRABEXUtility.calculateTotal(Dtl.nCDDtlLAmt, Dtl.nCDDtlLGst, iLDecimal) );

                Dtl.sJobCode = nDetail["sJobCode"].InnerText;
                Dtl.sWarehouseCode = nDetail["sWarehouseCode"].InnerText;
                Dtl.sStockLocation = nDetail["sStockLocation"].InnerText;
                Dtl.sCDDtlRemark = nDetail["sCDDtlRemark"].InnerText;
                // isItemRemark runs on sItemCode, so the item code must be assigned before this
                // line.
                Dtl.isCDItemRemark = getRecalculateValue( nDetail["isCDItemRemark"], JALRABEXUtility.isItemRemark(Dtl.sItemCode) );

                Dtl.sCDChartDebit = getRecalculateValue( nDetail["sCDChartDebit"], "[|]" );
                Dtl.sCDChartCredit = getRecalculateValue( nDetail["sCDChartCredit"], "[|]" );
                Dtl.sCDChartTax = getRecalculateValue( nDetail["sCDChartTax"], "[|]" );
                Dtl.sCDChartCost = getRecalculateValue( nDetail["sCDChartCost"], "[|]" );
                Dtl.sCDChartStock = getRecalculateValue( nDetail["sCDChartStock"], "[|]" );

                //Hidden field
                Dtl.nCDDtlCost = getRecalculateValue( nDetail["nCDDtlCost"], 0 );
                //----------------    

                BO.DtlList.Add(Dtl);
            }

            // tranInsert receives the RunNumCode attribute of the sCDNum element.
            BO.tranInsert(nMaster["sCDNum"].Attributes["RunNumCode"].Value, true);
        }

        /// <summary>
        /// Mirror of ImportInterfaceDN for jalrabexCN elements. It fills the same CDBL type but
        /// sets isCDDebit to false and uses sCNDocuTitle as the default title. In the lines,
        /// nCDDtlCost is read straight from the element text, so its Recalculate attribute is never
        /// consulted.
        /// </summary>
        private void ImportInterfaceCN(XmlDocument xml, string sDateTime)
        {
            XmlNode nMaster = xml.GetElementsByTagName("jalrabexCN")[0];
            XmlNodeList nDetails = xml.GetElementsByTagName("jalrabexCNDtl");

            checkInterfaceInternal(nMaster);
            //----------------

            CDBL BO = new CDBL(CurrentAccess.cnPublic);
            CurrentAccess.sCompanyCode = nMaster["sCompanyCode"].InnerText;

            BO.sCompanyCode = CurrentAccess.sCompanyCode;
            BO.dtPostDate = getRecalculateValue( nMaster["dtPostDate"], "[|]" );
            BO.dtCDDate = nMaster["dtCDDate"].InnerText;
            BO.sCDNum = nMaster["sCDNum"].InnerText;
            BO.sBPCode = nMaster["sBPCode"].InnerText;
            BO.sBPLocationCode = nMaster["sBPLocationCode"].InnerText;
            BO.sCDSubject = nMaster["sCDSubject"].InnerText;
            BO.sCDRef = nMaster["sCDRef"].InnerText;
            BO.sCDPayTerm = nMaster["sCDPayTerm"].InnerText;
            BO.sCDTerms = getRecalculateValue( nMaster["sCDTerms"], JALRABEXUtility.getPayTermName(BO.sCDPayTerm) );
            BO.dtCDDueDate = getRecalculateValue( nMaster["dtCDDueDate"], JALRABEXDate.DateToDBString( JALRABEXUtility.getDueDate(JALRABEXConvert.ToDateTime(BO.dtCDDate), BO.sCDPayTerm) ) );
            BO.sEmployeeCode = nMaster["sEmployeeCode"].InnerText;
            BO.sCurrencyCode = nMaster["sCurrencyCode"].InnerText;
            BO.nCDExchange = getRecalculateValue( nMaster["nCDExchange"], JALRABEXUtility.getExchangeRate(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtCDDate)) );
            BO.sCDRemark = nMaster["sCDRemark"].InnerText;
            BO.isCDInclusive = JALRABEXConvert.ToBoolean( nMaster["isCDInclusive"].InnerText );
            BO.isCDInventory = JALRABEXConvert.ToBoolean( nMaster["isCDInventory"].InnerText );

            BO.isCDVoid = false;
            // The only header flag that differs from the DN import.
            BO.isCDDebit = false;
            BO.isCDCustomer = true;

            BO.sDocuTitle = getRecalculateValue( nMaster["sDocuTitle"], "" + CurrentAccess.drSystemDefault["sCNDocuTitle"] );
            BO.sDocuRef1 = nMaster["sDocuRef1"].InnerText;
            BO.sDocuRef2 = nMaster["sDocuRef2"].InnerText;
            BO.sDocuRef3 = nMaster["sDocuRef3"].InnerText;
            BO.sDocuRef4 = nMaster["sDocuRef4"].InnerText;
            BO.sDocuRef5 = nMaster["sDocuRef5"].InnerText;

            BO.sBPLocationCode2 = nMaster["sBPLocationCode2"].InnerText;
            BO.sBPLocationCode3 = nMaster["sBPLocationCode3"].InnerText;
            BO.sBPLocationCode4 = nMaster["sBPLocationCode4"].InnerText;
            BO.sCDComment = nMaster["sCDComment"].InnerText;

            BO.sInsert_id = getRecalculateValue( nMaster["sInsert_id"], CurrentAccess.sUserId );
            BO.dtInsert_dt = getRecalculateValue( nMaster["dtInsert_dt"], sDateTime );
            BO.sLastUpdate_id = getRecalculateValue( nMaster["sLastUpdate_id"], CurrentAccess.sUserId );
            BO.dtLastUpdate_dt = getRecalculateValue( nMaster["dtLastUpdate_dt"], sDateTime );

            int iTDecimal, iADecimal, iLDecimal;
            getCurrencyDecimal(BO.sCurrencyCode, out iTDecimal, out iADecimal, out iLDecimal);

            decimal nCDGstExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtCDDate));
            //----------------

            BO.DtlList.Clear();

            foreach (XmlNode nDetail in nDetails)
            {
                checkInterfaceInternal(nDetail);
                //----------------
                CDBL.DtlBO Dtl = new CDBL.DtlBO();

                Dtl.TransType = VALNOLIATransTypeEnum.Insert;
                Dtl.sItemChart = nDetail["sItemChart"].InnerText;
                Dtl.sCDDtlSN = nDetail["sCDDtlSN"].InnerText;
                Dtl.sItemCode = nDetail["sItemCode"].InnerText;
                Dtl.sStockLot = nDetail["sStockLot"].InnerText;
                Dtl.sCDDtlDescription = nDetail["sCDDtlDescription"].InnerText;
                Dtl.nCDDtlQty = JALRABEXConvert.ToDecimal( nDetail["nCDDtlQty"].InnerText );
                Dtl.nCDDtlPrice = JALRABEXConvert.ToDecimal( nDetail["nCDDtlPrice"].InnerText );
                Dtl.nCDDtlAmount = getRecalculateValue( nDetail["nCDDtlAmount"], JALRABEXUtility.calculatePrice(Dtl.nCDDtlQty, Dtl.nCDDtlPrice, iTDecimal) );
                Dtl.sCDDtlUOM = nDetail["sCDDtlUOM"].InnerText;
                Dtl.nCDDtlDiscPct = JALRABEXConvert.ToDecimal( nDetail["nCDDtlDiscPct"].InnerText );
                Dtl.nCDDtlDiscAmt = JALRABEXConvert.ToDecimal( nDetail["nCDDtlDiscAmt"].InnerText );
                Dtl.sTaxCode = nDetail["sTaxCode"].InnerText;

                if (BO.isCDInclusive)
                {
                    Dtl.nCDDtlTTotal = getRecalculateValue( nDetail["nCDDtlTTotal"], JALRABEXUtility.calculateTAmt(Dtl.nCDDtlAmount, Dtl.nCDDtlDiscPct, Dtl.nCDDtlDiscAmt, iTDecimal) );
                    Dtl.nCDDtlTGst = getRecalculateValue( nDetail["nCDDtlTGst"], JALRABEXUtility.calculateTGst(BO.isCDInclusive, Dtl.nCDDtlTTotal, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nCDDtlTAmt = getRecalculateValue( nDetail["nCDDtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nCDDtlTTotal, Dtl.nCDDtlTGst, iTDecimal) );
                }
                else
                {
                    Dtl.nCDDtlTAmt = getRecalculateValue( nDetail["nCDDtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nCDDtlAmount, Dtl.nCDDtlDiscPct, Dtl.nCDDtlDiscAmt, iTDecimal) );
                    Dtl.nCDDtlTGst = getRecalculateValue( nDetail["nCDDtlTGst"], JALRABEXUtility.calculateTGst(BO.isCDInclusive, Dtl.nCDDtlTAmt, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nCDDtlTTotal = getRecalculateValue( nDetail["nCDDtlTTotal"], JALRABEXUtility.calculateTotal(Dtl.nCDDtlTAmt, Dtl.nCDDtlTGst, iTDecimal) );
                }

                Dtl.nCDDtlAAmt = getRecalculateValue( nDetail["nCDDtlAAmt"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtCDDate), BO.nCDExchange, Dtl.nCDDtlTAmt) );
                Dtl.nCDDtlAGst = getRecalculateValue( nDetail["nCDDtlAGst"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtCDDate), BO.nCDExchange, Dtl.nCDDtlTGst) );
                Dtl.nCDDtlATotal = getRecalculateValue( nDetail["nCDDtlATotal"], JALRABEXUtility.calculateTotal(Dtl.nCDDtlAAmt, Dtl.nCDDtlAGst, iADecimal) );

                Dtl.nCDDtlLAmt = getRecalculateValue( nDetail["nCDDtlLAmt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtCDDate), nCDGstExchange, Dtl.nCDDtlAAmt, iLDecimal) );
                Dtl.nCDDtlLGst = getRecalculateValue( nDetail["nCDDtlLGst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtCDDate), nCDGstExchange, Dtl.nCDDtlAGst, iLDecimal) );
                Dtl.nCDDtlLTotal = getRecalculateValue( nDetail["nCDDtlLTotal"], JALRABEXUtility.calculateTotal(Dtl.nCDDtlLAmt, Dtl.nCDDtlLGst, iLDecimal) );

                Dtl.sJobCode = nDetail["sJobCode"].InnerText;
                Dtl.sWarehouseCode = nDetail["sWarehouseCode"].InnerText;
                Dtl.sStockLocation = nDetail["sStockLocation"].InnerText;
                Dtl.sCDDtlRemark = nDetail["sCDDtlRemark"].InnerText;
                Dtl.isCDItemRemark = getRecalculateValue( nDetail["isCDItemRemark"], JALRABEXUtility.isItemRemark(Dtl.sItemCode) );

                Dtl.sCDChartDebit = getRecalculateValue( nDetail["sCDChartDebit"], "[|]" );
                Dtl.sCDChartCredit = getRecalculateValue( nDetail["sCDChartCredit"], "[|]" );
                Dtl.sCDChartTax = getRecalculateValue( nDetail["sCDChartTax"], "[|]" );
                Dtl.sCDChartCost = getRecalculateValue( nDetail["sCDChartCost"], "[|]" );
                Dtl.sCDChartStock = getRecalculateValue( nDetail["sCDChartStock"], "[|]" );

                //Hidden field
                Dtl.nCDDtlCost = JALRABEXConvert.ToDecimal( nDetail["nCDDtlCost"].InnerText );
                //----------------   

                BO.DtlList.Add(Dtl);
            }

            BO.tranInsert(nMaster["sCDNum"].Attributes["RunNumCode"].Value, true);
        }

        /// <summary>
        /// Builds a POBL from jalrabexPO and jalrabexPODtl. There is no post date and no discount
        /// field, and the lines stop at the T values, with no A or L amount sets.
        /// </summary>
        private void ImportInterfacePO(XmlDocument xml, string sDateTime)
        {
            XmlNode nMaster = xml.GetElementsByTagName("jalrabexPO")[0];
            XmlNodeList nDetails = xml.GetElementsByTagName("jalrabexPODtl");

            checkInterfaceInternal(nMaster);
            //----------------

            POBL BO = new POBL(CurrentAccess.cnPublic);
            CurrentAccess.sCompanyCode = nMaster["sCompanyCode"].InnerText;

            BO.sCompanyCode = CurrentAccess.sCompanyCode;
            BO.dtPODate = nMaster["dtPODate"].InnerText;
            BO.sPONum = nMaster["sPONum"].InnerText;
            BO.sPORevise = nMaster["sPORevise"].InnerText;
            BO.sBPCode = nMaster["sBPCode"].InnerText;
            BO.sBPLocationCode = nMaster["sBPLocationCode"].InnerText;
            BO.sPOSubject = nMaster["sPOSubject"].InnerText;
            BO.sPORef = nMaster["sPORef"].InnerText;
            BO.sPOPayTerm = nMaster["sPOPayTerm"].InnerText;
            BO.sPOTerms = getRecalculateValue( nMaster["sPOTerms"], JALRABEXUtility.getPayTermName(BO.sPOPayTerm) );
            BO.sEmployeeCode = nMaster["sEmployeeCode"].InnerText;
            BO.sCurrencyCode = nMaster["sCurrencyCode"].InnerText;
            BO.nPOExchange = getRecalculateValue( nMaster["nPOExchange"], JALRABEXUtility.getExchangeRate(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtPODate)) );
            BO.sPORemark = nMaster["sPORemark"].InnerText;
            BO.isPOInclusive = JALRABEXConvert.ToBoolean( nMaster["isPOInclusive"].InnerText );

            BO.isPOVoid = false;
            BO.sDocuTitle = getRecalculateValue( nMaster["sDocuTitle"],  "" + CurrentAccess.drSystemDefault["sPODocuTitle"] );
            BO.sDocuRef1 = nMaster["sDocuRef1"].InnerText;
            BO.sDocuRef2 = nMaster["sDocuRef2"].InnerText;
            BO.sDocuRef3 = nMaster["sDocuRef3"].InnerText;
            BO.sDocuRef4 = nMaster["sDocuRef4"].InnerText;
            BO.sDocuRef5 = nMaster["sDocuRef5"].InnerText;

            BO.sBPLocationCode2 = nMaster["sBPLocationCode2"].InnerText;
            BO.sBPLocationCode3 = nMaster["sBPLocationCode3"].InnerText;
            BO.sBPLocationCode4 = nMaster["sBPLocationCode4"].InnerText;
            BO.sPOComment = nMaster["sPOComment"].InnerText;

            BO.sInsert_id = getRecalculateValue( nMaster["sInsert_id"], CurrentAccess.sUserId );
            BO.dtInsert_dt = getRecalculateValue( nMaster["dtInsert_dt"], sDateTime );
            BO.sLastUpdate_id = getRecalculateValue( nMaster["sLastUpdate_id"], CurrentAccess.sUserId );
            BO.dtLastUpdate_dt = getRecalculateValue( nMaster["dtLastUpdate_dt"], sDateTime );

            int iTDecimal, iADecimal, iLDecimal;
            getCurrencyDecimal(BO.sCurrencyCode, out iTDecimal, out iADecimal, out iLDecimal);

            decimal nPOGstExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtPODate));
            //----------------

            BO.DtlList.Clear();

            foreach (XmlNode nDetail in nDetails)
            {
                checkInterfaceInternal(nDetail);
                //----------------
                POBL.DtlBO Dtl = new POBL.DtlBO();

                Dtl.TransType = VALNOLIATransTypeEnum.Insert;
                Dtl.sPODtlSN = nDetail["sPODtlSN"].InnerText;
                Dtl.sItemCode = nDetail["sItemCode"].InnerText;
                Dtl.sPODtlDescription = nDetail["sPODtlDescription"].InnerText;
                Dtl.nPODtlQty = JALRABEXConvert.ToDecimal( nDetail["nPODtlQty"].InnerText );
                Dtl.nPODtlPrice = JALRABEXConvert.ToDecimal( nDetail["nPODtlPrice"].InnerText );
                Dtl.nPODtlAmount = getRecalculateValue( nDetail["nPODtlAmount"], JALRABEXUtility.calculatePrice(Dtl.nPODtlQty, Dtl.nPODtlPrice, iTDecimal) );
                Dtl.sPODtlUOM = nDetail["sPODtlUOM"].InnerText;
                Dtl.sTaxCode = nDetail["sTaxCode"].InnerText;

                if (BO.isPOInclusive)
                {
                    // Both discount arguments are fixed at 0, so TTotal when inclusive, or TAmt
                    // when exclusive, starts from nPODtlAmount alone. The rest of the ordering
                    // matches the IV lines.
                    Dtl.nPODtlTTotal = getRecalculateValue( nDetail["nPODtlTTotal"], JALRABEXUtility.calculateTAmt(Dtl.nPODtlAmount, 0, 0, iTDecimal) );
                    Dtl.nPODtlTGst = getRecalculateValue( nDetail["nPODtlTGst"], JALRABEXUtility.calculateTGst(BO.isPOInclusive, Dtl.nPODtlTTotal, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nPODtlTAmt = getRecalculateValue( nDetail["nPODtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nPODtlTTotal, Dtl.nPODtlTGst, iTDecimal) );
                }
                else
                {
                    Dtl.nPODtlTAmt = getRecalculateValue( nDetail["nPODtlTAmt"], JALRABEXUtility.calculateTAmt(Dtl.nPODtlAmount, 0, 0, iTDecimal) );
                    Dtl.nPODtlTGst = getRecalculateValue( nDetail["nPODtlTGst"], JALRABEXUtility.calculateTGst(BO.isPOInclusive, Dtl.nPODtlTAmt, Dtl.sTaxCode, iTDecimal) );
                    Dtl.nPODtlTTotal = getRecalculateValue( nDetail["nPODtlTTotal"], JALRABEXUtility.calculateTotal(Dtl.nPODtlTAmt, Dtl.nPODtlTGst, iTDecimal) );
                }

                Dtl.sJobCode = nDetail["sJobCode"].InnerText;
                Dtl.sPODtlRemark = nDetail["sPODtlRemark"].InnerText;
                Dtl.isPOItemRemark = getRecalculateValue( nDetail["isPOItemRemark"], JALRABEXUtility.isItemRemark(Dtl.sItemCode) );
                //----------------   

                BO.DtlList.Add(Dtl);
            }

            // tranInsert receives the RunNumCode attribute of the sPONum element.
            BO.tranInsert(nMaster["sPONum"].Attributes["RunNumCode"].Value, true);
        }

        /// <summary>
        /// Builds an RPBL from jalrabexPV and jalrabexPVDtl. Its lines go into DtlList2 as DtlBO2
        /// objects, and each line carries its own chart code instead of an item.
        /// </summary>
        private void ImportInterfacePV(XmlDocument xml, string sDateTime)
        {
            XmlNode nMaster = xml.GetElementsByTagName("jalrabexPV")[0];
            XmlNodeList nDetails = xml.GetElementsByTagName("jalrabexPVDtl");

            checkInterfaceInternal(nMaster);
            //----------------

            RPBL BO = new RPBL(CurrentAccess.cnPublic);
            CurrentAccess.sCompanyCode = nMaster["sCompanyCode"].InnerText;

            BO.sCompanyCode = CurrentAccess.sCompanyCode;
            BO.dtPostDate = getRecalculateValue( nMaster["dtPostDate"], "[|]" );
            BO.dtRPDate = nMaster["dtRPDate"].InnerText;
            BO.sRPNum = nMaster["sRPNum"].InnerText;

            // Every imported PV gets these fixed flags, and its BP code and location are cleared
            // rather than read from the XML.
            BO.isRPReceipt = false;
            BO.isRPMisc = true;
            BO.isRPBank = false;
            BO.sBPCode = "";
            BO.sBPLocationCode = "";

            BO.sRPName = nMaster["sRPName"].InnerText;
            BO.sRPChequeName = nMaster["sRPChequeName"].InnerText;
            BO.sRPMode = nMaster["sRPMode"].InnerText;
            // The currency, bank chart and charges chart fall back to values derived from sRPMode,
            // so sRPMode must be assigned first. The exchange rate then needs the chosen currency
            // and dtRPDate.
            BO.sCurrencyCode = getRecalculateValue( nMaster["sCurrencyCode"], JALRABEXUtility.getModeCurrency(BO.sRPMode) );
            BO.nRPExchange = getRecalculateValue( nMaster["nRPExchange"], JALRABEXUtility.getExchangeRate(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtRPDate)) );
            BO.sRPRef = nMaster["sRPRef"].InnerText;
            BO.sRPUEN = nMaster["sRPUEN"].InnerText;
            BO.sRPChartBank = getRecalculateValue( nMaster["sRPChartBank"], JALRABEXUtility.getBankChartCode(BO.sRPMode) );
            BO.sRPChartCharges = getRecalculateValue( nMaster["sRPChartCharges"], JALRABEXUtility.getChargesChartCode(BO.sRPMode) );
            BO.sRPChartExchange = getRecalculateValue( nMaster["sRPChartExchange"], JALRABEXUtility.getExchangeChartCode() );
            BO.nRPCharges = JALRABEXConvert.ToDecimal( nMaster["nRPCharges"].InnerText );
            BO.sRPRemark = nMaster["sRPRemark"].InnerText;

            BO.isRPVoid = false;
            BO.isRPAC = true;

            BO.isRPBearer = true;
            BO.isRPRemark = false;

            BO.sDocuTitle = getRecalculateValue( nMaster["sDocuTitle"], "" + CurrentAccess.drSystemDefault["sPVDocuTitle"] );
            BO.sDocuRef1 = nMaster["sDocuRef1"].InnerText;
            BO.sDocuRef2 = nMaster["sDocuRef2"].InnerText;
            BO.sDocuRef3 = nMaster["sDocuRef3"].InnerText;
            BO.sDocuRef4 = nMaster["sDocuRef4"].InnerText;
            BO.sDocuRef5 = nMaster["sDocuRef5"].InnerText;
            BO.sRPComment = nMaster["sRPComment"].InnerText;

            BO.sInsert_id = getRecalculateValue( nMaster["sInsert_id"], CurrentAccess.sUserId );
            BO.dtInsert_dt = getRecalculateValue( nMaster["dtInsert_dt"], sDateTime );
            BO.sLastUpdate_id = getRecalculateValue( nMaster["sLastUpdate_id"], CurrentAccess.sUserId );
            BO.dtLastUpdate_dt = getRecalculateValue( nMaster["dtLastUpdate_dt"], sDateTime );

            int iTDecimal, iADecimal, iLDecimal;
            getCurrencyDecimal(BO.sCurrencyCode, out iTDecimal, out iADecimal, out iLDecimal);

            decimal nPVGstExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtRPDate));
            //----------------

            BO.DtlList2.Clear();

            foreach (XmlNode nDetail in nDetails)
            {
                checkInterfaceInternal(nDetail);
                //----------------
                RPBL.DtlBO2 Dtl = new RPBL.DtlBO2();

                Dtl.TransType = VALNOLIATransTypeEnum.Insert;
                Dtl.sRPDtlDescription = nDetail["sRPDtlDescription"].InnerText;
                Dtl.dtRPDtlDate = nDetail["dtRPDtlDate"].InnerText;
                Dtl.sRPDtlInvoice = nDetail["sRPDtlInvoice"].InnerText;
                Dtl.sRPDtlPermit = nDetail["sRPDtlPermit"].InnerText;

                Dtl.sChartCode = nDetail["sChartCode"].InnerText;
                Dtl.sJobCode = nDetail["sJobCode"].InnerText;
                Dtl.sCostCode = "";
                Dtl.sTaxCode = nDetail["sTaxCode"].InnerText;
                Dtl.sRPChartTax = getRecalculateValue( nDetail["sRPChartTax"], "[|]" );

                // nRPDtlTAmt is always read from the XML. When recalculated, TGst is computed from
                // it with the inclusive flag set to false, and TTotal from TAmt and TGst. The A
                // and L sets that follow use the IV pattern.
                Dtl.nRPDtlTAmt = JALRABEXConvert.ToDecimal( nDetail["nRPDtlTAmt"].InnerText );
                Dtl.nRPDtlTGst = getRecalculateValue( nDetail["nRPDtlTGst"], JALRABEXUtility.calculateTGst(false, Dtl.nRPDtlTAmt, Dtl.sTaxCode, iTDecimal) );
                Dtl.nRPDtlTTotal = getRecalculateValue( nDetail["nRPDtlTTotal"], JALRABEXUtility.calculateTotal(Dtl.nRPDtlTAmt, Dtl.nRPDtlTGst, iTDecimal) );

                Dtl.nRPDtlAAmt = getRecalculateValue( nDetail["nRPDtlAAmt"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtRPDate), BO.nRPExchange, Dtl.nRPDtlTAmt) );
                Dtl.nRPDtlAGst = getRecalculateValue( nDetail["nRPDtlAGst"], JALRABEXUtility.convertAmountToAccountCurrency(BO.sCurrencyCode, JALRABEXConvert.ToDateTime(BO.dtRPDate), BO.nRPExchange, Dtl.nRPDtlTGst) );
                Dtl.nRPDtlATotal = getRecalculateValue( nDetail["nRPDtlATotal"], JALRABEXUtility.calculateTotal(Dtl.nRPDtlAAmt, Dtl.nRPDtlAGst, iADecimal) );

                Dtl.nRPDtlLAmt = getRecalculateValue( nDetail["nRPDtlLAmt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtRPDate), nPVGstExchange, Dtl.nRPDtlAAmt, iLDecimal) );
                Dtl.nRPDtlLGst = getRecalculateValue( nDetail["nRPDtlLGst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(BO.dtRPDate), nPVGstExchange, Dtl.nRPDtlAGst, iLDecimal) );
                Dtl.nRPDtlLTotal = getRecalculateValue( nDetail["nRPDtlLTotal"], JALRABEXUtility.calculateTotal(Dtl.nRPDtlLAmt, Dtl.nRPDtlLGst, iLDecimal) );
                //----------------   

                BO.DtlList2.Add(Dtl);
            }

            // tranInsert receives the RunNumCode attribute of the sRPNum element.
            BO.tranInsert(nMaster["sRPNum"].Attributes["RunNumCode"].Value, true);
        }

        /// <summary>
        /// Inserts one Job from the jalrabexJob element and writes a register-log entry. Unlike the
        /// other importers it leaves CurrentAccess.sCompanyCode unchanged, and Job rows skip the
        /// company check in btnImport_Click.
        /// </summary>
        private void ImportInterfaceJob(XmlDocument xml, string sDateTime)
        {
            XmlNode nMaster = xml.GetElementsByTagName("jalrabexJob")[0];

            checkInterfaceInternal(nMaster);
            //----------------

            Job BO = new Job(CurrentAccess.cnPublic);

            BO.sJobCode = nMaster["sJobCode"].InnerText;
            BO.sJobDescription = nMaster["sJobDescription"].InnerText;
            BO.sJobRemark = nMaster["sJobRemark"].InnerText;
            BO.sJobType = nMaster["sJobType"].InnerText;
            BO.sJobLocation = nMaster["sJobLocation"].InnerText;
            BO.sJobPerson = nMaster["sJobPerson"].InnerText;
            BO.dtJobStart = nMaster["dtJobStart"].InnerText;
            BO.dtJobEnd = nMaster["dtJobEnd"].InnerText;
            BO.nJobAmount = JALRABEXConvert.ToDecimal( nMaster["nJobAmount"].InnerText );
            BO.nJobCost = JALRABEXConvert.ToDecimal( nMaster["nJobCost"].InnerText );
            BO.nJobPercent = JALRABEXConvert.ToDecimal( nMaster["nJobPercent"].InnerText );
            BO.isJobComplete = JALRABEXConvert.ToBoolean( nMaster["isJobComplete"].InnerText );

            BO.sInsert_id = getRecalculateValue( nMaster["sInsert_id"], CurrentAccess.sUserId );
            BO.dtInsert_dt = getRecalculateValue( nMaster["dtInsert_dt"], sDateTime );
            BO.sLastUpdate_id = getRecalculateValue( nMaster["sLastUpdate_id"], CurrentAccess.sUserId );
            BO.dtLastUpdate_dt = getRecalculateValue( nMaster["dtLastUpdate_dt"], sDateTime );
            // A newly inserted job starts with iConcurrency_id 1.
            BO.iConcurrency_id = 1;
            //----------------

            BO.Insert();

            // The log is written only after Insert returns. If Insert throws, there is no log
            // entry and the row is marked Fail.
            LogAdd(BO, "Insert");
        }

        /// <summary>
        /// For Insert or Update, compared without case, the object is reloaded by iJob_id, so
        /// BO.DataSet.Tables[0] holds the stored row. That table is then passed to InsertRegLog,
        /// keyed by the table name and job code. Any other status logs the object's data as it
        /// stands.
        /// </summary>
        private void LogAdd(Job BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iJob_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sJobCode, BO.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Chooses, element by element, between the sender's value and the value computed by the
        /// caller. Only the exact, case-sensitive value Yes selects the computed value; any other
        /// text keeps the element text. An element with no Recalculate attribute throws, which
        /// fails the record. Example: sIVTerms with Recalculate="Yes" returns the pay-term name,
        /// while Recalculate="No" returns the element text.
        /// </summary>
        private string getRecalculateValue(XmlNode node, string value)
        {
            if (node.Attributes["Recalculate"].Value == "Yes")
                return value;
            else
                return node.InnerText;
        }

        /// <summary>
        /// Decimal overload with the same rule; kept text is converted with
        /// JALRABEXConvert.ToDecimal.
        /// </summary>
        private decimal getRecalculateValue(XmlNode node, decimal value)
        {
            if (node.Attributes["Recalculate"].Value == "Yes")
                return value;
            else
                return JALRABEXConvert.ToDecimal( node.InnerText );
        }

        /// <summary>
        /// Boolean overload with the same rule; kept text is converted with
        /// JALRABEXConvert.ToBoolean.
        /// </summary>
        private bool getRecalculateValue(XmlNode node, bool value)
        {
            if (node.Attributes["Recalculate"].Value == "Yes")
                return value;
            else
                return JALRABEXConvert.ToBoolean( node.InnerText );
        }

        /// <summary>
        /// Returns the element text, or the Default attribute when the text is empty or only
        /// whitespace. Example: an isIVOpen element with Default="false" and a single space as text
        /// returns "false". A blank element without a Default attribute throws.
        /// </summary>
        private string getDefaultValue(XmlNode node)
        {
            if (node.InnerText.Trim() == "")
                return node.Attributes["Default"].Value;
            else
                return node.InnerText;
        }

        /// <summary>
        /// Checks one data element against the element with the same tag name in
        /// XML\Interface_Internal.xml under CurrentAccess.sBinPath. That template lists the
        /// expected child tags, with their rules as attributes. The file is loaded again on every
        /// call: once for the header and once for each detail line. Every missing tag is collected
        /// before anything throws. After that, the first rule broken throws, and its message
        /// becomes the row's sInterfaceMessage.
        /// </summary>
        private void checkInterfaceInternal(XmlNode nData)
        {
            string sTag = nData.Name;

            XmlDocument xmlInternal = new XmlDocument();
            xmlInternal.Load(CurrentAccess.sBinPath + @"\XML\Interface_Internal.xml");

            // Only the first template element with this tag name is used.
            XmlNode nInternal = xmlInternal.GetElementsByTagName(sTag)[0];

            //----------------
            //Check Missing Tag
            string sMissing = "";

            // The indexer returns the first child element with that name, or null. Reading
            // InnerText on null throws, and the catch adds the tag to the missing list. Example:
            // if sIVRef and sTaxCode are both absent, the message is Missing Tag : sIVRef,
            // sTaxCode.
            foreach (System.Xml.XmlNode xnList in nInternal.ChildNodes)
            {
                try
                {
                    string sTemp = nData[xnList.Name].InnerText;
                }
                catch
                {
                    if (sMissing != "") sMissing += ", ";
                    sMissing += xnList.Name;
                }
            }

            if (sMissing != "")
            {
                System.Exception ex = new System.Exception("Missing Tag : " + sMissing);
                throw ex;
            }

            //----------------
            //Checking
            foreach (System.Xml.XmlNode xnList in nInternal.ChildNodes)
            {
                // The first pass has already proved that every template child exists in the data,
                // so nList is set here.
                XmlNode nList = nData[xnList.Name];

                foreach (System.Xml.XmlAttribute xatt in xnList.Attributes)
                {
                    // Required means non-empty text. Text of only spaces passes, because the
                    // comparison is with an untrimmed empty string.
                    if (xatt.Name == "Required" && xatt.Value == "Yes")
                    {
                        if (nList.InnerText == "")
                        {
                            System.Exception ex = new System.Exception("Missing Value for Required Field : " + xnList.Name);
                            throw ex;
                        }
                    }
                    else if (xatt.Name == "RunNumCode")
                    {
                        // A template RunNumCode attribute demands a document number: the data
                        // element's RunNumCode attribute or its text must be non-empty. The
                        // importers pass that attribute to tranInsert. A data element with no
                        // RunNumCode attribute at all throws here.
                        if (nList.Attributes[xatt.Name].Value == "" && nList.InnerText == "")
                        {
                            System.Exception ex = new System.Exception("Document Number cannot be empty. Either the Code/Number must be entered");
                            throw ex;
                        }
                    }
                    else if (xatt.Name == "RecalculateErrorLevel" || xatt.Name == "DefaultErrorLevel")
                    {
                        // The level name is cut down to the attribute it governs:
                        // RecalculateErrorLevel checks Recalculate, and DefaultErrorLevel checks
                        // Default.
                        string sAttName = xatt.Name.Replace("ErrorLevel", "");

                        if (xatt.Value == "Error")
                        {
                            // With level Error, the data element must carry that attribute, and
                            // its value must not be No. With level Warning, nothing is checked.
                            if (nList.Attributes[sAttName] == null || nList.Attributes[sAttName].Value == "No")
                            {
                                System.Exception ex = new System.Exception(xnList.Name + " " + sAttName + " must be set to Yes");
                                throw ex;
                            }
                        }
                        else if (xatt.Value == "Warning")
                        {
                            //Do nothing
                        }
                    }
                }
            }

        }


        //CheckedListBox

        private void clbCompany_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A change to any tick makes the loaded tables out of date, so Import is disabled and
            // the feedback cleared until Load runs again. dsData keeps its old tables until that
            // next Load.
            btnImport.Enabled = false;
            txtFeedback.Text = "";
        }

        /// <summary>
        /// Sets iTDecimal from sTCurrrency, iADecimal from CurrentAccess.sCompanyCurrency and
        /// iLDecimal from CurrentAccess.sCompanyGstCurrency, reusing an earlier count whenever two
        /// currencies match. Example: document currency EUR with company and Gst currency both SGD
        /// gives iTDecimal from EUR, iADecimal from SGD, and iLDecimal equal to iADecimal with no
        /// third lookup.
        /// </summary>
        private void getCurrencyDecimal(string sTCurrrency, out int iTDecimal, out int iADecimal, out int iLDecimal)
        {
            iTDecimal = JALRABEXUtility.getDecimalPlace(sTCurrrency);

            if (CurrentAccess.sCompanyCurrency == sTCurrrency)
                iADecimal = iTDecimal;
            else
                iADecimal = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency);

            // The Gst currency is compared with the document currency before the company currency.
            // So when all three match, iLDecimal comes from iTDecimal, which equals iADecimal in
            // that case anyway.
            if (CurrentAccess.sCompanyGstCurrency == sTCurrrency)
                iLDecimal = iTDecimal;
            else if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency)
                iLDecimal = iADecimal;
            else
                iLDecimal = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
        }
    }
}
