/*
 * Imports payroll figures from a text file into a journal entry. The user picks a PayDay text file
 * or a default CSV. btnLoad_Click parses the file into a DataTable bound to grdImport, and
 * btnImport_Click turns the grid rows into JEBL detail lines and inserts one entry through
 * tranInsert. The loaders, the validator and the import share form state: sType records which
 * loader last ran, and sFilename or grdImport.Tag supplies the entry subject. The PayDay currency,
 * subject and run settings are read from the company default record both at form load and again at
 * import. An import must follow a load, because sType and the grid contents come only from a load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPayrollImport : ccForm 
    {
        /// <summary>
        /// Set by btnLoad_Click to the loader that last ran, and btnImport_Click branches on it.
        /// Switching radio buttons after a load therefore does not change how the loaded grid is
        /// imported.
        /// </summary>
        string sType = "";
        /// <summary>
        /// File name without extension, set by loadDefaultFile and loadDeskeraFile. For those types
        /// it becomes the part of the entry subject after the dash, so it takes part in the
        /// duplicate-import check.
        /// </summary>
        string sFilename = "";
        /// <summary>
        /// Read once, when the form is constructed.
        /// </summary>
        string sDBInterface = JALRABEXDataBaseConnection.getInterfaceDataBaseName();
        /// <summary>
        /// Folder last chosen in the file dialog, starting at drive C.
        /// </summary>
        string sDefaultPath = "C:";
        public frmPayrollImport()
        {
            InitializeComponent();
        }

        #region Local Events

        private void frmPayrollImport_Load(object sender, System.EventArgs e)
        {
            // Status text is cleared while the form is open and set back to the form name in
            // frmPayrollImport_FormClosing.
            CurrentApp.fMenu.MenuTextStatus("");
            // Import stays disabled until a load succeeds and, for PayDay, until the rows pass
            // isDataValid.
            btnImport.Enabled = false;
            dtpFrom.Value = DateTime.Now;
            grdImport.InitialiseGrid(this.Name);
            
            string sCurrency, sSubject, sRun;
            // Either check disables file selection and loading. The first fails when the company
            // default record or one of the three PayDay elements cannot be read; the second fails
            // when any value read is empty. btnImport_Click repeats the same checks before writing
            // anything.
            if (!checkPayDayDefault(out sCurrency, out sSubject, out sRun))
            {
                btnLocation.Enabled = false;
                btnLoad.Enabled = false;
                JALRABEXMessageBox.Show("Setting not setted. Please go to default setting to do the setting");
            }
            if (sCurrency == "" || sSubject == "" || sRun == "")
            {
                btnLocation.Enabled = false;
                btnLoad.Enabled = false;
                JALRABEXMessageBox.Show("Setting not setted. Please go to default setting to do the setting");
            }

            // Shows the red-box hint only when PayDay is selected, matching the initial radio
            // state.
            setFooter();
        }

        private void frmPayrollImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Select File To Import...";
            // Reopens the dialog in the last used folder; if that folder no longer exists, C is
            // used instead.
            if (Directory.Exists(sDefaultPath))
                fileDialog.InitialDirectory = sDefaultPath;
            else
                fileDialog.InitialDirectory = "C:";
            fileDialog.Multiselect = false;
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;
            // The filter follows the selected format, so only .txt files are offered for PayDay
            // and only .csv files for Default.
            if (radPayday.Checked)
                fileDialog.Filter = "PayDay Text File (*.txt)|*.txt";
            else if (radDefault.Checked)
                fileDialog.Filter = "CSV File (*.csv)|*.csv";
            fileDialog.FilterIndex = 1;
            DialogResult res =  fileDialog.ShowDialog();

            if (res == DialogResult.OK)
            {
                txtLocation.Text = fileDialog.FileName;
                // The folder is remembered only on OK, so cancelling keeps the previous folder.
                sDefaultPath = System.IO.Path.GetDirectoryName(fileDialog.FileName);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // An empty path returns silently; a path to a file that does not exist gets a message
            // instead.
            if (txtLocation.Text == "")
                return;
            if (!File.Exists(txtLocation.Text))
            {
                JALRABEXMessageBox.Show("File not available");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Import is disabled for the duration of the load, so a failed load never leaves it
            // enabled for the previous grid.
            btnImport.Enabled = false;
            try
            {
                // Clears the PayDay header value, so a file without a type-1 line does not reuse
                // the previous file's value in the subject.
                grdImport.Tag = "";
                DataTable dtbl;
                if (radPayday.Checked)
                {
                    sType = "Payday";
                    dtbl = loadPayDayTextFile();
                    grdImport.DataSource = dtbl;
                    grdImport.InitialiseGrid(this.Name);
                    // PayDay rows become importable only when isDataValid passes. That method also
                    // colours failing cells red and adds a tooltip, which is what the lblErr hint
                    // refers to.
                    if (grdImport.Rows.Count == 0)
                        btnImport.Enabled = false;
                    else
                        btnImport.Enabled = isDataValid();
                }
                else if (radDefault.Checked)
                {
                    sType = "Default";
                    dtbl = loadDefaultFile();
                    grdImport.DataSource = dtbl;
                    // Default files are enabled for import on any non-empty result, without
                    // running isDataValid, whose column names belong to the PayDay table.
                    if (grdImport.Rows.Count == 0)
                        btnImport.Enabled = false;
                    else
                        btnImport.Enabled = true;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                // A parse or file error, such as indexing past the end of a short line, is shown
                // as a message. In that case the grid keeps whatever was bound before, and the
                // cursor is still reset below.
                JALRABEXMessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Builds a six-column table from the PayDay text file. Each line is split on commas
        /// outside double quotes, one surrounding quote is removed from each field, and the field
        /// is trimmed. The first field selects the record type, and lines of any other type are
        /// ignored.
        /// </summary>
        DataTable loadPayDayTextFile()
        {
            string sFileLocation = txtLocation.Text;
            string[] sFields = File.ReadAllLines(sFileLocation);
            string[] sColumns = { "No", "Account", "Amount", "Amount2", "Description", "Job" };
            DataTable dtbl = new DataTable();
            foreach (string sColumn in sColumns)
                dtbl.Columns.Add(sColumn);
            foreach (string sField in sFields)
            {
                // The lookahead matches only a comma followed by an even number of quote
                // characters, so commas inside quoted text stay in their field. Appending ,END
                // adds one extra element, so Length is the field count plus one. For example,
                // 2,A,"x,y" splits into 2, A, "x,y" and END.
                string[] sItemValues = Regex.Split(sField + ",END", ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                for (int i = 0; i < sItemValues.Length; i++)
                {
                    if (sItemValues[i] == string.Empty)
                        sItemValues[i] = "";
                    else
                    {
                        // Removes at most one quote at each end and then trims. Because quotes are
                        // stripped before trimming, a quote preceded by spaces stays in the value.
                        if (sItemValues[i].Substring(0, 1) == "\"")
                            sItemValues[i] = sItemValues[i].Substring(1);
                        if (sItemValues[i].Substring(sItemValues[i].Length - 1) == "\"")
                            sItemValues[i] = sItemValues[i].Substring(0, sItemValues[i].Length - 1);
                        sItemValues[i] = sItemValues[i].Trim();
                    }
                }

                // A type-1 line supplies field 5. It is kept in grdImport.Tag and later used after
                // the dash in the PayDay entry subject.
                if (sItemValues[0] == "1") //Header
                {
                    grdImport.Tag = sItemValues[5];
                }
                else if (sItemValues[0] == "2") //Payday item line
                {
                    // Because of the END element, a Length below 11 means at most nine real
                    // fields, so index 9 is absent or holds END and Job is left empty. With ten or
                    // more fields, index 9 is the job code, and NA also maps to empty. Indices 3
                    // to 7 must exist in both cases, or the indexing throws and btnLoad_Click
                    // shows the message.
                    if (sItemValues.Length < 11)
                    {
                        DataRow r = dtbl.Rows.Add();
                        r["No"] = sItemValues[3];
                        r["Account"] = sItemValues[4];
                        r["Amount"] = sItemValues[5];
                        r["Amount2"] = sItemValues[6];
                        r["Description"] = sItemValues[7];
                        r["Job"] = "";
                    }
                    else
                    {
                        DataRow r = dtbl.Rows.Add();
                        r["No"] = sItemValues[3];
                        r["Account"] = sItemValues[4];
                        r["Amount"] = sItemValues[5];
                        r["Amount2"] = sItemValues[6];
                        r["Description"] = sItemValues[7];
                        if (sItemValues[9] == "NA")
                            r["Job"] = "";
                        else
                            r["Job"] = sItemValues[9];
                    }
                }
            }
            return dtbl;
        }

        /// <summary>
        /// Builds a nine-column table with one row for every line of the CSV, in the field order of
        /// the comment below. Every line becomes a row, including any heading line, and the file
        /// name is recorded for the entry subject.
        /// </summary>
        DataTable loadDefaultFile()
        {
            string sFileLocation = txtLocation.Text;
            string[] sFields = File.ReadAllLines(sFileLocation);
            sFilename = Path.GetFileNameWithoutExtension(sFileLocation);
            //Account,Description,Debit,Credit,Debit Amount Currency,Credit Amount Currency,Currency Code,Exchange Rate,Job Code
            string[] sColumns = { "Account", "Description", "Debit", "Credit", "AccDebit", "AccCredit", "Currency", "Exchange", "Job" };
            DataTable dtbl = new DataTable();
            foreach (string sColumn in sColumns)
                dtbl.Columns.Add(sColumn);
            foreach (string sField in sFields)
            {
                // Uses the same quote-aware split and END element as loadPayDayTextFile. Index 8
                // requires nine real fields, so a shorter line throws.
                string[] sItemValues = Regex.Split(sField + ",END", ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
                for (int i = 0; i < sItemValues.Length; i++)
                {
                    if (sItemValues[i] == string.Empty)
                        sItemValues[i] = "";
                    else
                    {
                        if (sItemValues[i].Substring(0, 1) == "\"")
                            sItemValues[i] = sItemValues[i].Substring(1);
                        if (sItemValues[i].Substring(sItemValues[i].Length - 1) == "\"")
                            sItemValues[i] = sItemValues[i].Substring(0, sItemValues[i].Length - 1);
                        sItemValues[i] = sItemValues[i].Trim();
                    }
                }
                DataRow r = dtbl.Rows.Add();
                r["Account"] = sItemValues[0];
                r["Description"] = sItemValues[1];
                r["Debit"] = sItemValues[2];
                r["Credit"] = sItemValues[3];
                r["AccDebit"] = sItemValues[4];
                r["AccCredit"] = sItemValues[5];
                r["Currency"] = sItemValues[6];
                r["Exchange"] = sItemValues[7];
                r["Job"] = sItemValues[8];
            }

            return dtbl;
        }

        /// <summary>
        /// Builds a table of description, mapped debit account, mapped credit account and amount
        /// from a two-line file. The first line names the columns and the second holds one amount
        /// per column. The method first makes sure the jalrabexPayrollMapping table exists in the
        /// current schema, creating it empty if not, because the per-column lookup below queries
        /// it.
        /// </summary>
        DataTable loadDeskeraFile()
        {
            // Check table in DB first
            DataTable dtbl = JALRABEXUtility.getDataTable("SELECT SCHEMA_NAME()", false);
            // The schema of the current connection limits the INFORMATION_SCHEMA lookup to tables
            // in that schema.
            string sSchemaName = dtbl.Rows[0][0].ToString();
            string sSql = "SELECT * FROM INFORMATION_SCHEMA.TABLES" + Environment.NewLine +
                "WHERE TABLE_SCHEMA = '" + escapeSql(sSchemaName) + "' AND TABLE_NAME = 'jalrabexPayrollMapping'";
            dtbl = JALRABEXUtility.getDataTable(sSql, false);
            if (dtbl.Rows.Count == 0)
            {
                sSql = "CREATE TABLE [jalrabexPayrollMapping] (" + Environment.NewLine + 
                    "    [sCompanyCode] [nvarchar](4) NOT NULL," + Environment.NewLine +
                    "    [sChartDebit] [nvarchar](20) NOT NULL," + Environment.NewLine +
                    "    [sChartCredit] [nvarchar](20) NOT NULL," + Environment.NewLine +
                    "    [sColumnName] [nvarchar](20) NOT NULL" + Environment.NewLine + "  )";
                JALRABEXUtility.executeSqlQuery(sSql);
            }

            string sFileLocation = txtLocation.Text;
            sFilename = Path.GetFileNameWithoutExtension(sFileLocation);
            string[] sFields = File.ReadAllLines(sFileLocation);
            string[] sColumns = { "Description", "Debit_Account", "Credit_Account", "Amount" };
            dtbl = new DataTable();
            foreach (string sColumn in sColumns)
                dtbl.Columns.Add(sColumn);

            // Only the first two lines are read: extra lines are ignored, and fewer than two
            // throws.
            if (sFields.Length < 2)
                throw new Exception("Loading Error. The number of rows is invalid.");

            string[] sHeader = Regex.Split(sFields[0] + ",END", ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
            string[] sValue = Regex.Split(sFields[1] + ",END", ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)");
            // Header and values are split the same way, each with the END element, so equal
            // lengths mean equal field counts.
            if (sHeader.Length != sValue.Length)
                throw new Exception("Loading Error. The number of header does not match with the value.");

            int len = sHeader.Length;
            for (int i = 0; i < len; i++)
            {
                string sDebit = "", sCredit = "";
                // Mapping rows are keyed by company code and by header text exactly as split,
                // including any quotes. A column with no mapping gets empty debit and credit
                // accounts, and btnImport_Click later skips an empty side.
                sSql = "SELECT sChartDebit, sChartCredit FROM [jalrabexPayrollMapping] WHERE sCompanyCode = '" +
                    escapeSql(CurrentAccess.sCompanyCode) + "' AND sColumnName = '" + escapeSql(sHeader[i]) + "'";
                DataTable dtb = JALRABEXUtility.getDataTable(sSql, false);
                if (dtb.Rows.Count > 0)
                {
                    sDebit = dtb.Rows[0]["sChartDebit"].ToString();
                    sCredit = dtb.Rows[0]["sChartCredit"].ToString();
                }
                // Quotes are removed only from the amount. Columns whose amount is zero are
                // dropped; for example, header Basic,Bonus over values 3000,0 yields a single row
                // for Basic with 3000.
                decimal amount = JALRABEXConvert.ToDecimal(sValue[i].Replace("\"", ""));
                if (amount != 0)
                    dtbl.Rows.Add(sHeader[i], sDebit, sCredit, amount);
            }

            return dtbl;
        }

        /// <summary>
        /// Checks every row of a PayDay grid and marks each failing cell red with a tooltip. It
        /// keeps going after a failure so that all problems are shown. It returns false if any cell
        /// fails or if the entry does not balance.
        /// </summary>
        bool isDataValid()
        {
            bool isValid = true;

            //with summary
            decimal dDebit, dCredit;
            dDebit = 0; dCredit = 0;

            // Check with payroll default
            string sCurrency, sSubject, sRun;
            // Only sCurrency is used here, for the bank currency check. If reading fails, it holds
            // whatever checkPayDayDefault set, possibly empty.
            if (!checkPayDayDefault(out sCurrency, out sSubject, out sRun))
            {
            }

            foreach (DataGridViewRow row in grdImport.Rows)
            {
                string sTemp = row.Cells["Account"].Value + "";
                try
                {
                    // Any exception from the lookup, or from reading its columns, is reported as a
                    // missing account code.
                    DataRow dr = CurrentAccess.buffer.bfChart.getRowByPK(sTemp);
                    // Accounts with category 90 must carry the same currency code as the PayDay
                    // currency setting.
                    if (dr["sCategoryCode"] + "" == "90" && dr["sCurrencyCode"] + "" != sCurrency)
                    {
                        row.Cells["Account"].Style.BackColor = Color.Red;
                        row.Cells["Account"].ToolTipText = "Bank Account Currency is different from setting.";
                        isValid = false;
                    }
                }
                catch
                {
                    row.Cells["Account"].Style.BackColor = Color.Red;
                    row.Cells["Account"].ToolTipText = "Account Code does not exist.";
                    isValid = false;
                }

                sTemp = row.Cells["Job"].Value + "";
                if (sTemp != "")
                {
                    try
                    {
                        // An empty job code is allowed. A non-empty one must be found and must
                        // equal the stored sJobCode exactly, so a lookup that returns a
                        // differently cased code is still flagged.
                        DataRow dr = CurrentAccess.buffer.bfJob.getRowByPK(sTemp);
                        if (dr["sJobCode"] + "" != sTemp)
                        {
                            row.Cells["Job"].Style.BackColor = Color.Red;
                            row.Cells["Job"].ToolTipText = "Job Code incorrect.";
                            isValid = false;
                        }
                    }
                    catch
                    {
                        row.Cells["Job"].Style.BackColor = Color.Red;
                        row.Cells["Job"].ToolTipText = "Job Code does not exist."; ;
                        isValid = false;
                    }
                }

                // Amount and Amount2 must be equal on every row. Both are also summed separately
                // for the balance check below.
                decimal amt1 = JALRABEXConvert.ToDecimal(row.Cells["Amount"].Value);
                decimal amt2 = JALRABEXConvert.ToDecimal(row.Cells["Amount2"].Value);
                if (amt1 != amt2)
                {
                    row.Cells["Amount"].Style.BackColor = Color.Red;
                    row.Cells["Amount"].ToolTipText = "Amounts are not equal.";
                    row.Cells["Amount2"].Style.BackColor = Color.Red;
                    row.Cells["Amount2"].ToolTipText = "Amounts are not equal.";
                    isValid = false;
                }

                dDebit += amt1;
                dCredit += amt2;

                // Descriptions longer than 4000 characters are flagged, not truncated.
                int maxLength = 4000;
                string sDescription = row.Cells["Description"].Value + "";
                if (sDescription.Length > maxLength)
                {
                    row.Cells["Description"].Style.BackColor = Color.Red;
                    row.Cells["Description"].ToolTipText = "Description too long. Maximum length is " + maxLength.ToString() + " characters";
                    isValid = false;
                }
            }

            // Signed amounts must net to zero after rounding to four decimals. For example, 100
            // and -100 pass, but 100 and -99.99 leave 0.01 and fail. A residue below 0.00005
            // rounds to zero and is accepted.
            if (Math.Round(dDebit, 4) != 0 || Math.Round(dCredit, 4) != 0)
            {
                JALRABEXMessageBox.Show("Entry is not balance");
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Reads the PayDay currency, subject and run settings for the current company. The out
        /// values are set to empty first, so callers can test them even when false is returned.
        /// False means there is no default record, the XML cannot be parsed, or an element is
        /// missing.
        /// </summary>
        private bool checkPayDayDefault(out string sCurrency, out string sSubject, out string sRun)
        {
            sCurrency = "";
            sSubject = "";
            sRun = "";

            BusinessLayer.Default i_Server = new BusinessLayer.Default(CurrentAccess.cnPublic);
            i_Server.sCompanyCode = CurrentAccess.sCompanyCode;
            i_Server.WhereFilter = BusinessLayer.Default.WhereFilters.sCompanyCode;
            i_Server.Open(false);
            // Read returns false when no default record matches the company filter.
            if (!i_Server.Read())
                return false;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // The stored properties are wrapped in a Properties root so that a fragment of
                // several sibling elements parses as one document. Only the first element of each
                // name is used.
                xDoc.LoadXml("<Properties>" + i_Server.sSOAOtherProperties + "</Properties>");
                sCurrency = xDoc.GetElementsByTagName("PayDayCurrency")[0].InnerText;
                sSubject = xDoc.GetElementsByTagName("PayDaySubject")[0].InnerText;
                sRun = xDoc.GetElementsByTagName("PayDayDocuNum")[0].InnerText;
            }
            catch
            {
                // A missing element gives a null node whose InnerText throws, and control lands
                // here. Values read before the failure stay in the out parameters.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the loaded grid as one journal entry, passing the run setting to tranInsert. The
        /// database token is taken before anything else, and every exit path, including the catch,
        /// releases it.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            //// for 1 person only use
            JALRABEXDataBaseToken.getDataBaseToken();

            try
            {
                string sCurrency, sSubject, sRun;
                // Settings are read again here instead of being reused from form load, so the
                // checks and values reflect the current default record.
                if (!checkPayDayDefault(out sCurrency, out sSubject, out sRun))
                {
                    JALRABEXMessageBox.Show("Setting not setted. Please go to default setting to do the setting");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    return;
                }
                if (sCurrency == "" || sSubject == "" || sRun == "")
                {
                    JALRABEXMessageBox.Show("Setting not setted. Please go to default setting to do the setting");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    return;
                }
            
                BusinessLayer.JE jeser = new BusinessLayer.JE(CurrentAccess.cnPublic);
                jeser.WhereFilter = BusinessLayer.JE.WhereFilters.VALNOLIAWhereCustom;
                // An existing closed, non-void entry with the same company and subject counts as
                // an earlier import. The subject is the subject setting, a dash, and either the
                // file name (Default) or the header value (PayDay). For example, subject Payroll
                // with file Batch01.csv gives Payroll - Batch01. An open or void entry with that
                // subject does not block a re-import.
                if (sType == "Deskera" || sType == "Default")
                    jeser.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "' AND sJESubject = '" + escapeSql(sSubject + " - " + sFilename) + "' AND isJEOpen = 0 AND isJEVoid = 0";
                else
                    jeser.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) + "' AND sJESubject = '" + escapeSql(sSubject + " - " + grdImport.Tag.ToString()) + "' AND isJEOpen = 0 AND isJEVoid = 0";
                jeser.Open(false);
                if (jeser.Read())
                {
                    JALRABEXMessageBox.Show("Data has already been imported");
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    return;
                }

                BusinessLogic.JEBL bl1 = new BusinessLogic.JEBL(CurrentAccess.cnPublic);
                bl1.sCompanyCode = CurrentAccess.sCompanyCode;
                // The entry date comes from the Date picker. The rate for the PayDay currency at
                // that date is fetched once and applied to every detail line.
                bl1.dtJEDate = JALRABEXDate.DateToDBString(dtpFrom.Value);
                bl1.sJENum = "";
            
                if (sType == "Deskera" || sType == "Default")
                    bl1.sJESubject = sSubject + " - " + sFilename;
                else
                    bl1.sJESubject = sSubject + " - " + grdImport.Tag.ToString();
    

                bl1.sJERemark = "";
                bl1.isJEVoid = false;
                bl1.isJEOpen = false;
                bl1.dtInsert_dt = JALRABEXDate.NowFormatted();
                bl1.sInsert_id = CurrentAccess.sUserId;
                bl1.dtLastUpdate_dt = bl1.dtInsert_dt;
                bl1.sLastUpdate_id = CurrentAccess.sUserId;

                DateTime dtForeign = JALRABEXConvert.ToDateTime(bl1.dtJEDate);
                decimal exchange = JALRABEXUtility.getExchangeRate(sCurrency, dtForeign);
                // The list is cleared before filling, so that for PayDay and Default the detail
                // position matches the grid row index. The indexed writes below rely on this.
                bl1.DtlList.Clear();
                foreach (DataGridViewRow row in grdImport.Rows)
                {
                    // Each row can yield up to two details with the same Amount: a debit on
                    // Debit_Account and a credit on Credit_Account. A side whose account is empty
                    // is left out.
                    if (sType == "Deskera")
                    {
                        if (row.Cells["Debit_Account"].Value + "" != "")
                        {
                            // Debit
                            BusinessLogic.JEBL.DtlBO dtl = new BusinessLogic.JEBL.DtlBO();
                            dtl.sChartCode = row.Cells["Debit_Account"].Value + "";
                            dtl.sBPCode = "";
                            dtl.sDocuType = "";
                            dtl.sDocuNum = "";
                            dtl.sJERef = "";
                            dtl.sJEDescription = row.Cells["Description"].Value + "";
                            dtl.sCurrencyCode = sCurrency;
                            dtl.nJEDtlExchange = exchange;
                            dtl.sJobCode = "";
                            dtl.sTaxCode = "";
                            decimal amt = JALRABEXConvert.ToDecimal(row.Cells["Amount"].Value);
                            dtl.isDebit = true;

                            dtl.nJEDtlTAmt = amt;
                            // nJEDtlAAmt copies nJEDtlTAmt when the company currency is the detail
                            // currency. Otherwise it is converted with the stored exchange rate at
                            // the entry date.
                            if (CurrentAccess.sCompanyCurrency == dtl.sCurrencyCode)
                                dtl.nJEDtlAAmt = dtl.nJEDtlTAmt;
                            else
                                dtl.nJEDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(dtl.sCurrencyCode, dtForeign, dtl.nJEDtlExchange, dtl.nJEDtlTAmt);

                            // nJEDtlLAmt copies nJEDtlTAmt when the GST currency is the detail
                            // currency, and copies nJEDtlAAmt when the GST currency is the company
                            // currency. Otherwise it converts nJEDtlAAmt using the GST currency's
                            // rate at the entry date.
                            if (CurrentAccess.sCompanyGstCurrency == dtl.sCurrencyCode)
                                dtl.nJEDtlLAmt = dtl.nJEDtlTAmt;
                            else if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency)
                                dtl.nJEDtlLAmt = dtl.nJEDtlAAmt;
                            else
                            {
                                decimal exchangeLAmt = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtForeign);
                                dtl.nJEDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtForeign, exchangeLAmt, dtl.nJEDtlAAmt);
                            }

                            dtl.nTaxTAmt = 0;
                            dtl.nTaxAAmt = 0;
                            dtl.nTaxLAmt = 0;
                            bl1.DtlList.Add(dtl);
                        }

                        // Built the same way as the debit side, with isDebit set to false.
                        if (row.Cells["Credit_Account"].Value + "" != "")
                        {
                            // Credit
                            BusinessLogic.JEBL.DtlBO dtl = new BusinessLogic.JEBL.DtlBO();
                            dtl.sChartCode = row.Cells["Credit_Account"].Value + "";
                            dtl.sBPCode = "";
                            dtl.sDocuType = "";
                            dtl.sDocuNum = "";
                            dtl.sJERef = "";
                            dtl.sJEDescription = row.Cells["Description"].Value + "";
                            dtl.sCurrencyCode = sCurrency;
                            dtl.nJEDtlExchange = exchange;
                            dtl.sJobCode = "";
                            dtl.sTaxCode = "";
                            decimal amt = JALRABEXConvert.ToDecimal(row.Cells["Amount"].Value);
                            dtl.isDebit = false;

                            dtl.nJEDtlTAmt = amt;
                            if (CurrentAccess.sCompanyCurrency == dtl.sCurrencyCode)
                                dtl.nJEDtlAAmt = dtl.nJEDtlTAmt;
                            else
                                dtl.nJEDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(dtl.sCurrencyCode, dtForeign, dtl.nJEDtlExchange, dtl.nJEDtlTAmt);

                            if (CurrentAccess.sCompanyGstCurrency == dtl.sCurrencyCode)
                                dtl.nJEDtlLAmt = dtl.nJEDtlTAmt;
                            else if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency)
                                dtl.nJEDtlLAmt = dtl.nJEDtlAAmt;
                            else
                            {
                                decimal exchangeLAmt = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtForeign);
                                dtl.nJEDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtForeign, exchangeLAmt, dtl.nJEDtlAAmt);
                            }

                            dtl.nTaxTAmt = 0;
                            dtl.nTaxAAmt = 0;
                            dtl.nTaxLAmt = 0;
                            bl1.DtlList.Add(dtl);
                        }
                    }
                    else if (sType == "Payday")
                    {
                        // Detail
                        bl1.DtlList.Add(new BusinessLogic.JEBL.DtlBO());
                        // Relies on the detail just added sitting at row.Index. This holds because
                        // the list was cleared and each row adds exactly one detail.
                        bl1.DtlList[row.Index].sChartCode = row.Cells["Account"].Value + "";
                        bl1.DtlList[row.Index].sBPCode = "";
                        bl1.DtlList[row.Index].sDocuType = "";
                        bl1.DtlList[row.Index].sDocuNum = "";
                        bl1.DtlList[row.Index].sJERef = "";
                        bl1.DtlList[row.Index].sJEDescription = row.Cells["Description"].Value + "";
                        bl1.DtlList[row.Index].sCurrencyCode = sCurrency;
                        bl1.DtlList[row.Index].nJEDtlExchange = exchange;
                        bl1.DtlList[row.Index].sJobCode = "";
                        bl1.DtlList[row.Index].sTaxCode = "";
                        decimal amt = JALRABEXConvert.ToDecimal(row.Cells["Amount"].Value);

                        // The sign decides the side: -250 becomes a credit of 250, 250 a debit of
                        // 250, and zero a debit of zero.
                        if (amt < 0)
                        {
                            amt *= -1;
                            bl1.DtlList[row.Index].isDebit = false;
                        }
                        else
                            bl1.DtlList[row.Index].isDebit = true;

                        bl1.DtlList[row.Index].nJEDtlTAmt = amt;
                        if (CurrentAccess.sCompanyCurrency == bl1.DtlList[row.Index].sCurrencyCode)
                            bl1.DtlList[row.Index].nJEDtlAAmt = bl1.DtlList[row.Index].nJEDtlTAmt;
                        else
                            bl1.DtlList[row.Index].nJEDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(bl1.DtlList[row.Index].sCurrencyCode, dtForeign, bl1.DtlList[row.Index].nJEDtlExchange, bl1.DtlList[row.Index].nJEDtlTAmt);

                        if (CurrentAccess.sCompanyGstCurrency == bl1.DtlList[row.Index].sCurrencyCode)
                            bl1.DtlList[row.Index].nJEDtlLAmt = bl1.DtlList[row.Index].nJEDtlTAmt;
                        else if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency)
                            bl1.DtlList[row.Index].nJEDtlLAmt = bl1.DtlList[row.Index].nJEDtlAAmt;
                        else
                        {
                            decimal pround_decExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtForeign);
                            bl1.DtlList[row.Index].nJEDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtForeign, pround_decExchange, bl1.DtlList[row.Index].nJEDtlAAmt);
                        }

                        bl1.DtlList[row.Index].nTaxTAmt = 0;
                        bl1.DtlList[row.Index].nTaxAAmt = 0;
                        bl1.DtlList[row.Index].nTaxLAmt = 0;
                    }
                    else
                    {
                        // Detail
                        bl1.DtlList.Add(new BusinessLogic.JEBL.DtlBO());
                        // Default rows take the job code from the file, but the detail currency
                        // and rate still come from the PayDay setting.
                        bl1.DtlList[row.Index].sChartCode = row.Cells["Account"].Value + "";
                        bl1.DtlList[row.Index].sBPCode = "";
                        bl1.DtlList[row.Index].sDocuType = "";
                        bl1.DtlList[row.Index].sDocuNum = "";
                        bl1.DtlList[row.Index].sJERef = "";
                        bl1.DtlList[row.Index].sJEDescription = row.Cells["Description"].Value + "";
                        bl1.DtlList[row.Index].sCurrencyCode = sCurrency;
                        bl1.DtlList[row.Index].nJEDtlExchange = exchange;
                        bl1.DtlList[row.Index].sJobCode = row.Cells["Job"].Value + "";
                        bl1.DtlList[row.Index].sTaxCode = "";
                        // Debit minus Credit gives the signed amount, and AccDebit minus AccCredit
                        // gives the signed nJEDtlAAmt; both flip together when the amount is
                        // negative. For example, Credit 150 with AccCredit 200 gives a credit
                        // detail with nJEDtlTAmt 150 and nJEDtlAAmt 200.
                        decimal amt = JALRABEXConvert.ToDecimal(row.Cells["Debit"].Value) - JALRABEXConvert.ToDecimal(row.Cells["Credit"].Value);
                        decimal amtAccCurr = JALRABEXConvert.ToDecimal(row.Cells["AccDebit"].Value) - JALRABEXConvert.ToDecimal(row.Cells["AccCredit"].Value);

                        if (amt < 0)
                        {
                            amt *= -1;
                            amtAccCurr *= -1;
                            bl1.DtlList[row.Index].isDebit = false;
                        }
                        else
                            bl1.DtlList[row.Index].isDebit = true;

                        bl1.DtlList[row.Index].nJEDtlTAmt = amt;
                        // nJEDtlAAmt is taken from the file rather than converted, so only
                        // nJEDtlLAmt may be computed here.
                        bl1.DtlList[row.Index].nJEDtlAAmt = amtAccCurr;
                        if (CurrentAccess.sCompanyGstCurrency == bl1.DtlList[row.Index].sCurrencyCode)
                            bl1.DtlList[row.Index].nJEDtlLAmt = bl1.DtlList[row.Index].nJEDtlTAmt;
                        else if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency)
                            bl1.DtlList[row.Index].nJEDtlLAmt = bl1.DtlList[row.Index].nJEDtlAAmt;
                        else
                        {
                            decimal exchangeLAmt = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtForeign);
                            bl1.DtlList[row.Index].nJEDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtForeign, exchangeLAmt, bl1.DtlList[row.Index].nJEDtlAAmt);
                        }

                        bl1.DtlList[row.Index].nTaxTAmt = 0;
                        bl1.DtlList[row.Index].nTaxAAmt = 0;
                        bl1.DtlList[row.Index].nTaxLAmt = 0;
                    }
                }

                // Adds one extra detail from the outstanding fields when their amount is not zero.
                // Its side comes from the Tag of txtOutstandingAmt and its account from
                // txtOutstandingAcc.
                if (sType == "Deskera")
                {
                    //3 outstanding
                    decimal amt = JALRABEXConvert.ToDecimal(txtOutstandingAmt.Text);
                    if (amt != 0)
                    {
                        bool isDebit = JALRABEXConvert.ToBoolean(txtOutstandingAmt.Tag);
                        BusinessLogic.JEBL.DtlBO dtl = new BusinessLogic.JEBL.DtlBO();
                        dtl.sChartCode = txtOutstandingAcc.Text;
                        dtl.sBPCode = "";
                        dtl.sDocuType = "";
                        dtl.sDocuNum = "";
                        dtl.sJERef = "";
                        dtl.sJEDescription = "";
                        dtl.sCurrencyCode = sCurrency;
                        dtl.nJEDtlExchange = exchange;
                        dtl.sJobCode = "";
                        dtl.sTaxCode = "";
                        amt = JALRABEXConvert.ToDecimal(txtOutstandingAmt.Text);
                        dtl.isDebit = isDebit;

                        dtl.nJEDtlTAmt = amt;
                        if (CurrentAccess.sCompanyCurrency == dtl.sCurrencyCode)
                            dtl.nJEDtlAAmt = dtl.nJEDtlTAmt;
                        else
                            dtl.nJEDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(dtl.sCurrencyCode, dtForeign, dtl.nJEDtlExchange, dtl.nJEDtlTAmt);

                        if (CurrentAccess.sCompanyGstCurrency == dtl.sCurrencyCode)
                            dtl.nJEDtlLAmt = dtl.nJEDtlTAmt;
                        else if (CurrentAccess.sCompanyGstCurrency == CurrentAccess.sCompanyCurrency)
                            dtl.nJEDtlLAmt = dtl.nJEDtlAAmt;
                        else
                        {
                            decimal exchangeLAmt = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtForeign);
                            dtl.nJEDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtForeign, exchangeLAmt, dtl.nJEDtlAAmt);
                        }

                        dtl.nTaxTAmt = 0;
                        dtl.nTaxAAmt = 0;
                        dtl.nTaxLAmt = 0;
                        bl1.DtlList.Add(dtl);
                    }
                }

                // This flag is set around the insert and cleared on both the success path and the
                // exception path.
                CurrentAccess.isConnectionRunning = true;

                // Inserts the entry with all collected details, passing the run setting read from
                // the default record.
                bl1.tranInsert(sRun);

                //for payroll
                if (sType == "Deskera")
                {
                    // After a successful insert, stores each row's account pair under its
                    // description so that loadDeskeraFile can fill in the accounts next time. A
                    // new description is inserted; an existing one is updated only when either
                    // account differs, ignoring case.
                    foreach (DataGridViewRow row in grdImport.Rows)
                    {
                        string sSql = "SELECT sChartDebit, sChartCredit FROM [jalrabexPayrollMapping] WHERE sCompanyCode = '" + escapeSql(CurrentAccess.sCompanyCode) +
                            "' AND sColumnName = '" + escapeSql(row.Cells["Description"].Value.ToString()) + "'";
                        DataTable dt = JALRABEXUtility.getDataTable(sSql, false);
                        if (dt.Rows.Count == 0)
                            JALRABEXUtility.executeSqlQuery("INSERT INTO [jalrabexPayrollMapping] (sCompanyCode, sChartDebit, sChartCredit, sColumnName) " +
                                "VALUES ('" + escapeSql(CurrentAccess.sCompanyCode) + "', '" + escapeSql(row.Cells["Debit_Account"].Value.ToString()) + "', '" +
                                escapeSql(row.Cells["Credit_Account"].Value.ToString()) + "', '" + escapeSql(row.Cells["Description"].Value.ToString()) + "')");
                        else
                        {
                            if (dt.Rows[0]["sChartDebit"].ToString().ToUpper() != row.Cells["Debit_Account"].Value.ToString().ToUpper() ||
                                dt.Rows[0]["sChartCredit"].ToString().ToUpper() != row.Cells["Credit_Account"].Value.ToString().ToUpper())
                                JALRABEXUtility.executeSqlQuery("UPDATE [jalrabexPayrollMapping] SET sChartDebit = '" + escapeSql(row.Cells["Debit_Account"].Value.ToString()) +
                                    "', sChartCredit = '" + escapeSql(row.Cells["Credit_Account"].Value.ToString()) + "' WHERE sCompanyCode = '" +
                                    escapeSql(CurrentAccess.sCompanyCode) + "' AND sColumnName = '" + escapeSql(row.Cells["Description"].Value.ToString()) + "'");
                        }
                    }
                }

                CurrentAccess.isConnectionRunning = false;
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXMessageBox.Show("Import Completed");
            }
            catch (Exception ex)
            {
                // Any failure, including during the insert or the mapping update, clears the flag,
                // releases the token and shows the message. btnImport is left as it was.
                CurrentAccess.isConnectionRunning = false;
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Local Functions

        /// <summary>
        /// Rearranges an eight-character yyyymmdd string into yyyy-MM-dd by position; for example,
        /// 12345678 becomes 1234-56-78. Fewer than eight characters throws.
        /// </summary>
        private string convertStringToDate(string sDate)
        {
            return sDate.Substring(0, 4) + "-" + sDate.Substring(4, 2) + "-" + sDate.Substring(6, 2);
        }

        /// <summary>
        /// Doubles each single quote so the value can be embedded in a quoted SQL literal, and
        /// turns null into an empty string through the concatenation. For example, it's becomes
        /// it''s.
        /// </summary>
        private static string escapeSql(string sValue)
        {
            return (sValue + "").Replace("'", "''");
        }

        #endregion

        /// <summary>
        /// Clears the chosen path when it does not end in .txt, so a file picked for the other
        /// format is not loaded as PayDay. With no path set, the handler returns before reaching
        /// setFooter.
        /// </summary>
        private void radPayday_CheckedChanged(object sender, EventArgs e)
        {
            if (radPayday.Checked)
            {
                if (txtLocation.Text == "")
                    return;

                if (Path.GetExtension(txtLocation.Text).ToUpper() != ".TXT")
                    txtLocation.Text = "";
            }

            setFooter();
        }

        /// <summary>
        /// Same as radPayday_CheckedChanged, but for .csv files.
        /// </summary>
        private void radDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (radDefault.Checked)
            {
                if (txtLocation.Text == "")
                    return;

                if (Path.GetExtension(txtLocation.Text).ToUpper() != ".CSV")
                    txtLocation.Text = "";
            }

            setFooter();
        }

        private void setFooter()
        {
            // The red-box hint applies only to PayDay loads, because only they run isDataValid.
            lblErr.Visible = radPayday.Checked;
        }

        private void grdImport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick the outstanding account from the chart dialog, but only while Default
        /// is selected. The designer makes this box read-only, so this dialog is how its text is
        /// set.
        /// </summary>
        private void txtOutstandingAcc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!radDefault.Checked)
                return;
            frmChartDialog frm = new frmChartDialog();
            if (frm.ShowDialog() == DialogResult.OK)
                txtOutstandingAcc.Text = frm.ResultAccount;
        }

        private void lblHelp01_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hand cursor while the pointer is over the help mark; the leave handler
            // restores the default cursor.
            Cursor = Cursors.Hand;
        }

        private void lblHelp01_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void lblHelp02_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void lblHelp02_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void lblHelp01_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lblHelp02_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
