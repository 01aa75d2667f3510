/*
 * Lists, shows, edits, inserts and deletes rows of the jalrabexInterface table in the interface
 * database by overriding the list, show, save and report steps of JALRABEXFormBase. Form_Load
 * closes the form when the licence is not corporate; otherwise it reads HideSuccessfulInterface
 * from the company's extra properties into bHideSuccessfulInterface, which LoadTransationGridList
 * uses to drop rows whose status is Pass. FormShow fills the controls for CurrentId and keeps the
 * raw data in sDataInfo. The Edit label writes that text to sDataFile only when the file is
 * missing, so FormShow, ItemNew, ItemCopy and ItemEdit each delete it first. Inserts, updates and
 * deletes build SQL text from the controls between getDataBaseToken and releaseDataBaseToken
 * calls.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmImportDataReg : JALRABEXFormBase
    {
        public frmImportDataReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the licence first, then reads settings, and only then runs FormInit followed by
        /// InitialiseFormBase under a wait cursor.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            if (!JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.isCorporateVersion) {
                MessageBox.Show("This is Corporate Version module.");
                // Close is queued with BeginInvoke so that it runs after the Load handler has
                // returned; the return skips all of the setup below.
                this.BeginInvoke(new MethodInvoker(delegate {
                    Close();
                }));
                return;
            }

            // Opens the Default business object filtered on the current company code, and only the
            // first row read is used.
            JALRABEX.BusinessLayer.Default BO = new BusinessLayer.Default(JALRABEX.Utility.CurrentAccess.cnPublic);
            BO.sCompanyCode = JALRABEX.Utility.CurrentAccess.sCompanyCode;
            BO.WhereFilter = JALRABEX.BusinessLayer.Default.WhereFilters.sCompanyCode;
            BO.Open(false);
            if (BO.Read())
            {
                //load others properties
                try
                {
                    System.Xml.XmlDocument xmlOtherProperties = new System.Xml.XmlDocument();
                    // sSOAOtherProperties holds bare XML elements, so it is wrapped in a
                    // Properties root to form one parsable document whose children are those
                    // elements.
                    xmlOtherProperties.LoadXml("<Properties>" + BO.sSOAOtherProperties + "</Properties>");
                    // A missing HideSuccessfulInterface element, XML that does not parse or a
                    // failed conversion is swallowed by the empty catch, which leaves
                    // bHideSuccessfulInterface at false.
                    this.bHideSuccessfulInterface = JALRABEX.Utility.JALRABEXConvert.ToBoolean(xmlOtherProperties.GetElementsByTagName("HideSuccessfulInterface")[0].InnerText);
                }
                catch { }
            }

            this.Cursor = Cursors.WaitCursor;

            this.FormInit();
            // FormInit runs first, so cboStatus already holds its items when InitialiseFormBase
            // runs.
            this.InitialiseFormBase("", "ImportData", FormReportTypeEnum.Normal);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills cboStatus with three items, and the item whose value is empty is the one that
        /// makes ItemInsert and ItemUpdate write NULL for the status, the import date and the
        /// message.
        /// </summary>
        private void FormInit()
        {
            // Field Display/Style
            this.DisplayString = "Import Data Registration";
            this.UpdateString = "";

            this.cboStatus.Items.Add(new JALRABEX.Utility.JALRABEXListItemString("", "NULL"));
            this.cboStatus.Items.Add(new JALRABEX.Utility.JALRABEXListItemString("Pass", "Pass"));
            this.cboStatus.Items.Add(new JALRABEX.Utility.JALRABEXListItemString("Fail", "Fail"));
            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(this.cboStatus, "");
        }

        /// <summary>
        /// Reads the interface rows and copies four columns into a dataset from createDataSet in
        /// the order Id, System, Type, Status, which FillGrdList then shows using the widths below.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sqlcmd = "SELECT * FROM " + this.sDBInterface + ".dbo.jalrabexInterface";
            if (this.bHideSuccessfulInterface)
            {
                // ISNULL turns a NULL status into an empty string, so rows with no status stay in
                // the list, and only rows whose status is exactly Pass are dropped.
                sqlcmd += Environment.NewLine + "WHERE ISNULL(sInterfaceStatus, '') <> 'Pass'";
            }
            System.Data.DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sqlcmd);

            System.Data.DataSet dsStroreList = JALRABEX.Utility.JALRABEXUtility.createDataSet(new[] { "Id", "System", "Type", "Status" });
            System.Data.DataRow dr;
            foreach (System.Data.DataRow brdr in dt.Rows)
            {
                dr = dsStroreList.Tables[0].Rows.Add();
                dr["Id"] = brdr["iInterface_id"];
                dr["System"] = brdr["sInterfaceSystem"];
                dr["Type"] = brdr["sInterfaceType"];
                dr["Status"] = brdr["sInterfaceStatus"];
            }

            System.Collections.Generic.List<int> colWidth = new System.Collections.Generic.List<int>();
            // These widths follow the column order passed to createDataSet. Id is hidden and
            // Status, with a width of 0, takes the rest of the grid.
            colWidth.Add(0);
            colWidth.Add(100);
            colWidth.Add(50);
            colWidth.Add(0);
            this.FillGrdList(dsStroreList, colWidth);
        }

        /// <summary>
        /// Runs the base step, then loads data only in report preview and only when a row is
        /// selected, since CurrentId 0 stops it.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();
            if (!this.isReportPreview()) return;

            if (this.CurrentId == 0) return;
            string sqlcmd = "SELECT sInterfaceData FROM " + this.sDBInterface + ".dbo.jalrabexInterface WHERE iInterface_id = " + this.CurrentId;
            System.Data.DataSet dsData = JALRABEX.Utility.JALRABEXUtility.getDataSet(sqlcmd);
            // The dataset holds only the sInterfaceData column of the current row and is bound
            // under the name dtImportData.
            this.LoadReportViewer(dsData, "dtImportData");
        }

        /// <summary>
        /// Resets every entry control: both dates go to now instead of the designer's 2000-01-01
        /// value, the status goes back to the empty-value item and the audit info is blanked.
        /// </summary>
        protected override void FormClear()
        {
            this.txtSystem.Text = "";
            this.txtType.Text = "";
            this.txtData.Text = "";
            this.dtpInsert.Value = JALRABEX.Utility.JALRABEXDate.Now();
            this.dtpImport.Value = JALRABEX.Utility.JALRABEXDate.Now();
            JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(this.cboStatus, "");
            this.txtMessage.Text = "";
            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Normal fills the controls from row CurrentId. Log shows NOT_IMPLEMENT and returns false,
        /// while Import shows the same message but breaks out and returns true.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                {
                    string sqlcmd = "SELECT * FROM " + this.sDBInterface + ".dbo.jalrabexInterface WHERE iInterface_id = " + this.CurrentId;
                    System.Data.DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sqlcmd);
                    // CurrentId must match a row, because Rows[0] is read without checking the row
                    // count.
                    System.Data.DataRow dr = dt.Rows[0];

                    // Prefixing an empty string turns a DBNull value into an empty string instead
                    // of raising an error on the cast.
                    this.txtSystem.Text = "" + dr["sInterfaceSystem"];
                    this.txtType.Text = "" + dr["sInterfaceType"];
                    this.txtData.Text = "" + dr["sInterfaceData"];
                    // sDataInfo keeps the raw data for the Edit label, and the old temp file is
                    // deleted so that the next click writes this row's data instead of reopening a
                    // file left from an earlier row.
                    this.sDataInfo = "" + dr["sInterfaceData"];
                    JALRABEX.Utility.JALRABEXUtility.DeleteFile(this.sDataFile);
                    this.dtpInsert.Value = JALRABEX.Utility.JALRABEXConvert.ToDateTime(dr["dtInterfaceInsertDate"]);
                    this.dtpImport.Value = JALRABEX.Utility.JALRABEXConvert.ToDateTime(dr["dtInterfaceImportDate"]);
                    // A NULL status becomes an empty string here and so selects the empty-value
                    // item.
                    JALRABEX.Utility.JALRABEXCombobox.SetSelectedValue(this.cboStatus, "" + dr["sInterfaceStatus"]);
                    this.txtMessage.Text = "" + dr["sInterfaceMessage"];
                    ucAuditInfo.fillInfo(""+dr["dtInsert_dt"], ""+dr["sInsert_id"], ""+dr["dtLastUpdate_dt"], ""+dr["sLastUpdate_id"]);
                    break;
                }

                case FormShowTypeEnum.Log:
                {
                    JALRABEX.Utility.JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    return false;
                }

                case FormShowTypeEnum.Import:
                {
                    JALRABEX.Utility.JALRABEXUtility.ShowMessage("NOT_IMPLEMENT");
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts every entry, so nothing is checked before ItemInsert or ItemUpdate runs.
        /// </summary>
        protected override bool FormValidate()
        {
            return true;
        }

        /// <summary>
        /// Left empty because ItemInsert and ItemUpdate read the controls directly when they build
        /// their SQL.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
        }

        /// <summary>
        /// After the base step, enables and focuses the system field and deletes the temp file, so
        /// that Edit writes it again from sDataInfo.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();

            this.txtSystem.Enabled = true;
            this.txtSystem.Focus();

            JALRABEX.Utility.JALRABEXUtility.DeleteFile(this.sDataFile);
        }

        /// <summary>
        /// Works like ItemNew but also blanks the audit info, since those values belong to the
        /// copied row.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();

            this.txtSystem.Enabled = true;
            this.ucAuditInfo.fillInfo("", "", "", "");
            this.txtSystem.Focus();

            JALRABEX.Utility.JALRABEXUtility.DeleteFile(this.sDataFile);
        }

        /// <summary>
        /// Works like ItemNew, except that focus goes to Type instead of System.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();

            this.txtSystem.Enabled = true;
            this.txtType.Focus();

            JALRABEX.Utility.JALRABEXUtility.DeleteFile(this.sDataFile);
        }

        /// <summary>
        /// Deletes row CurrentId after a Yes answer. On an exception the token is released in the
        /// catch and the message is shown.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                // Start Of Delete Section
                if (JALRABEX.Utility.JALRABEXMessageBox.MsgboxYesNo2("Delete this " + this.DisplayString + "?", "Delete"))
                {
                    // The token is taken only after the user confirms, so a No answer never
                    // touches it.
                    JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();

                    string sqlcmd = "DELETE FROM " + this.sDBInterface + ".dbo.jalrabexInterface WHERE iInterface_id = " + this.CurrentId;
                    JALRABEX.Utility.JALRABEXUtility.executeSqlQuery(sqlcmd);

                    JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                }
                // End Of Delete Section
            }
            catch (Exception ex)
            {
                // The release runs here too, because an exception skips the release inside the
                // try.
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEX.Utility.JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        /// <summary>
        /// Gives the new row the id MAX(iInterface_id) + 1, inserts the control values and returns
        /// base.ItemInsert(). On an exception it releases the token, shows the message and returns
        /// false.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();
                int iId = 1;

                string sqlcmd = "SELECT MAX(iInterface_id) AS iId FROM " + this.sDBInterface + ".dbo.jalrabexInterface";
                System.Data.DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sqlcmd);
                // An aggregate query returns one row even for an empty table, where MAX is NULL
                // and iId comes from ToInt32 of that NULL. With a largest id of 41, iId becomes
                // 42.
                if (dt.Rows.Count != 0) iId = (JALRABEX.Utility.JALRABEXConvert.ToInt32(dt.Rows[0]["iId"]) + 1);

                // The selected status value decides which of the next three columns are written as
                // NULL.
                string sStatus = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboStatus);

                sqlcmd = "INSERT INTO " + this.sDBInterface + ".dbo.jalrabexInterface (";
                sqlcmd += Environment.NewLine + "iInterface_id, sInterfaceSystem, sInterfaceType, sInterfaceData,";
                sqlcmd += Environment.NewLine + "dtInterfaceInsertDate, dtInterfaceImportDate, sInterfaceStatus, sInterfaceMessage,";
                sqlcmd += Environment.NewLine + "sInsert_id, dtInsert_dt, sLastUpdate_id, dtLastUpdate_dt, iConcurrency_id";
                sqlcmd += Environment.NewLine + ")";
                sqlcmd += Environment.NewLine + "VALUES(";
                sqlcmd += Environment.NewLine + iId + ", '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtSystem.Text) + "', '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtType.Text) + "', '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtData.Text) + "', ";
                sqlcmd += Environment.NewLine + "'" + JALRABEX.Utility.JALRABEXDate.DateToDBString(this.dtpInsert.Value) +"',";
                // Only Pass stores dtpImport. For example, Fail with a typed message writes import
                // date NULL, status 'Fail' and the message, while the empty status writes NULL for
                // all three.
                if (sStatus == "" || sStatus == "Fail") sqlcmd += Environment.NewLine + "NULL,";
                else sqlcmd += Environment.NewLine + "'" + JALRABEX.Utility.JALRABEXDate.DateToDBString(this.dtpImport.Value) + "',";
                if (sStatus == "") sqlcmd += Environment.NewLine + "NULL,";
                else sqlcmd += Environment.NewLine + "'" + sStatus + "',";
                if (sStatus == "" || this.txtMessage.Text == "") sqlcmd += Environment.NewLine + "NULL,";
                else sqlcmd += Environment.NewLine + "'" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtMessage.Text) + "',";
                // The insert and last-update fields get the same user and timestamp, and
                // iConcurrency_id starts at 1.
                sqlcmd += Environment.NewLine + "'" + JALRABEX.Utility.CurrentAccess.sUserId + "', '" + JALRABEX.Utility.JALRABEXDate.NowFormatted() + "', '" + JALRABEX.Utility.CurrentAccess.sUserId + "', '" + JALRABEX.Utility.JALRABEXDate.NowFormatted() + "', 1";
                sqlcmd += Environment.NewLine + ")";

                JALRABEX.Utility.JALRABEXUtility.executeSqlQuery(sqlcmd);

                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                // The token is released before the base step runs, so base.ItemInsert() works
                // without holding it.
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEX.Utility.JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Rewrites every editable column of row CurrentId using the same NULL rules as ItemInsert
        /// and stamps the last-update user and time. The insert user and time stay as stored.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEX.Utility.JALRABEXDataBaseToken.getDataBaseToken();

                string sStatus = JALRABEX.Utility.JALRABEXCombobox.GetSelectedValueString(this.cboStatus);

                string sqlcmd = "UPDATE " + this.sDBInterface + ".dbo.jalrabexInterface SET";
                sqlcmd += Environment.NewLine + "sInterfaceSystem = '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtSystem.Text) + "',";
                sqlcmd += Environment.NewLine + "sInterfaceType = '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtType.Text) + "',";
                sqlcmd += Environment.NewLine + "sInterfaceData = '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtData.Text) + "',";
                sqlcmd += Environment.NewLine + "dtInterfaceInsertDate = '" + JALRABEX.Utility.JALRABEXDate.DateToDBString(this.dtpInsert.Value) + "',";
                if (sStatus == "" || sStatus == "Fail") sqlcmd += Environment.NewLine + "dtInterfaceImportDate = NULL,";
                else sqlcmd += Environment.NewLine + "dtInterfaceImportDate = '" + JALRABEX.Utility.JALRABEXDate.DateToDBString(this.dtpImport.Value) + "',";
                if (sStatus == "") sqlcmd += Environment.NewLine + "sInterfaceStatus = NULL,";
                else sqlcmd += Environment.NewLine + "sInterfaceStatus = '" + sStatus + "',";
                if (sStatus == "" || this.txtMessage.Text == "") sqlcmd += Environment.NewLine + "sInterfaceMessage = NULL,";
                else sqlcmd += Environment.NewLine + "sInterfaceMessage = '" + JALRABEX.Utility.JALRABEXUtility.convertStringtoSQL(this.txtMessage.Text) + "',";
                sqlcmd += Environment.NewLine + "sLastUpdate_id = '" + JALRABEX.Utility.CurrentAccess.sUserId + "',";
                sqlcmd += Environment.NewLine + "dtLastUpdate_dt = '" + JALRABEX.Utility.JALRABEXDate.NowFormatted() + "',";
                // Adds one to the stored value instead of setting it, so every save raises the
                // count by one.
                sqlcmd += Environment.NewLine + "iConcurrency_id = iConcurrency_id + 1";
                sqlcmd += Environment.NewLine + "WHERE iInterface_id = " + this.CurrentId;

                JALRABEX.Utility.JALRABEXUtility.executeSqlQuery(sqlcmd);

                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                // The release runs here too, because an exception skips the release inside the
                // try.
                JALRABEX.Utility.JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEX.Utility.JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// For INSERT or UPDATE, compared without regard to case through ToUpper, it reloads the
        /// Job by its key before logging, so the log gets the stored row. Any other status logs the
        /// Job's data as it already is.
        /// </summary>
        private void LogAdd(JALRABEX.BusinessLayer.Job BO, string sStatus)
        {
            if ((sStatus.ToUpper() == "INSERT") || (sStatus.ToUpper() == "UPDATE"))
                BO.LoadByPK(BO.iJob_id);
            JALRABEX.Utility.JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sJobCode, BO.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Writes sDataInfo to sDataFile only when the file is missing, then opens it through the
        /// shell. An existing file is opened unchanged, which is why FormShow and the item modes
        /// delete it.
        /// </summary>
        private void lblEdit_MouseClick(object sender, MouseEventArgs e)
        {
            if (!File.Exists(sDataFile))
            {
                using (FileStream fs = File.Create(sDataFile))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        writer.Write(this.sDataInfo);
                    }
                }
            }
            System.Diagnostics.Process.Start(this.sDataFile);
        }

        /// <summary>
        /// Sets the cursor on the whole form, which the label shows, and MouseLeave restores the
        /// default.
        /// </summary>
        private void lblEdit_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblEdit_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Every instance of this form builds the same path from the application folder.
        /// </summary>
        private string sDataFile = JALRABEX.Utility.CurrentAccess.sAppPath + @"\TempData.txt";
        /// <summary>
        /// Raw data of the row last shown by FormShow. It stays empty until then and is not changed
        /// by ItemNew.
        /// </summary>
        private string sDataInfo = "";
        /// <summary>
        /// Database name that this form's SQL places in front of dbo.jalrabexInterface.
        /// </summary>
        private string sDBInterface = JALRABEX.Utility.JALRABEXDataBaseConnection.getInterfaceDataBaseName();
        /// <summary>
        /// Set only in Form_Load, and it stays false unless the company properties hold a true
        /// value.
        /// </summary>
        private bool bHideSuccessfulInterface = false;
    }
}
