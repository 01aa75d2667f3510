/*
 * Shows the company's custom document layouts, plus custom XML templates in Export mode, in a grid
 * with a leading check column, and on OK acts on the ticked rows according to TransactionType. In
 * Export mode it validates a target path and builds comma-separated, quoted code lists that the
 * caller reads back through the public properties; this form writes no file itself. In Upload mode
 * it posts each ticked layout record to a web service and marks failed rows in the grid.
 * mResultTable is loaded once on Load and is shared by the grid binding, the quick search, the
 * tick menus and btnOK_Click. The mouse and selection handlers keep mSelectedGridRow so that one
 * check-box click can toggle a whole multi-row selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Windows.Forms;
using JALRABEX.Utility;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmDocuCustomExport : ccForm
    {
        /// <summary>
        /// Mode switch read by FormInit, BindAndUpdateGridViewDisplay and btnOK_Click. Only
        /// "Export" and "Upload" are handled; any other value skips every mode branch and leaves
        /// the designer defaults in place.
        /// </summary>
        private string mTransactionType = "Export";
        /// <summary>
        /// Filled in Export mode as single-quoted template codes joined by commas, for example
        /// 'T1','T2', and cleared at the start of each OK click.
        /// </summary>
        private string mTemplateFilter = string.Empty;
        /// <summary>
        /// Same format as mTemplateFilter, but built from the ticked layout rows of Type D.
        /// </summary>
        private string mDocuLayoutFilter = string.Empty;
        /// <summary>
        /// Starts as null and gets one quoted DocuType per ticked layout row, so repeated types
        /// appear more than once, for example 'INV','INV','SO'.
        /// </summary>
        private string mDocuTypeFilter;
        /// <summary>
        /// Set only in Export mode, after the directory check, and it always ends in ".xml".
        /// </summary>
        private string mFilePath;
        /// <summary>
        /// Set only in Upload mode, either to the fixed standard key or to the validated text the
        /// user typed.
        /// </summary>
        private string mProdcutKey;
        /// <summary>
        /// Snapshot of the highlighted rows that dgvView_CellMouseClick uses to tick or untick
        /// several rows at once.
        /// </summary>
        private List<DataGridViewRow> mSelectedGridRow = new List<DataGridViewRow>(); //Keeping record of SelctedRow
        //whenever select item in grid view to check
        private bool mIsDGVSelect = true;
        /// <summary>
        /// Stays null until the first successful query and is then reused, so later rebinds keep
        /// the same rows and their Check values without querying again.
        /// </summary>
        private DataTable mResultTable = null; //grid view data table

        #region Properties

        /// <summary>
        /// Read by the caller after the dialog closes; in Export mode it holds the quoted template
        /// codes.
        /// </summary>
        public string TemplateFilter
        {
            get { return this.mTemplateFilter; }
            set { this.mTemplateFilter = value; }
        }
        /// <summary>
        /// Quoted layout codes from the last Export click.
        /// </summary>
        public string DocuLayoutFilter
        {
            get { return this.mDocuLayoutFilter; }
            set { this.mDocuLayoutFilter = value; }
        }
        /// <summary>
        /// Quoted document types that run parallel to DocuLayoutFilter.
        /// </summary>
        public string DocuTypeFilter
        {
            get { return this.mDocuTypeFilter; }
            set { this.mDocuTypeFilter = value; }
        }
        /// <summary>
        /// Export target path, always with the .xml extension applied.
        /// </summary>
        public string FilePath
        {
            get { return this.mFilePath; }
            set { this.mFilePath = value; }
        }
        /// <summary>
        /// Must be set before the form is shown, because the Load event reads it to pick the
        /// visible group box and the query.
        /// </summary>
        public string TransactionType
        {
            get { return this.mTransactionType; }
            set { this.mTransactionType = value; }
        }
        /// <summary>
        /// Key used for the last upload.
        /// </summary>
        public string ProductKey
        {
            get { return this.mProdcutKey; }
            set { this.mProdcutKey = value; }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Only prepares the controls; the grid is filled in the Load event, so properties set
        /// after construction still take effect.
        /// </summary>
        public frmDocuCustomExport()
        {
            InitializeComponent();
            mResultTable = null;
            this.mTemplateFilter = string.Empty;
            this.mDocuLayoutFilter = string.Empty;
            this.txtSearch.initilise();
            CreateContextMenu();
        }
        #endregion

        #region FormInit
        /// <summary>
        /// Both group boxes sit at the same spot in the designer, so this shows exactly one of them
        /// and renames the OK button to match the mode.
        /// </summary>
        private void FormInit()
        {
            if (mTransactionType == "Export")
            {
                this.gbProductKey.Visible = false;
                this.gbExportFileLocation.Visible = true;
                this.btnOK.Text = "Export";
            }
            else if (mTransactionType == "Upload")
            {
                this.gbExportFileLocation.Visible = false;
                this.gbProductKey.Visible = true;
                this.btnOK.Text = "Upload";
            }
        }
        #endregion
        #region BindAndUpdateGridViewDisplay
        /// <summary>
        /// Runs the query only while mResultTable is null, then binds the grid to the table's
        /// DefaultView through a new BindingSource and sets up the columns. Every rebind clears the
        /// row filter, so any quick-search text stops applying until the search box changes again.
        /// </summary>
        private void BindAndUpdateGridViewDisplay()
        {

            if (mResultTable == null)
            {
                // Export query: template rows get Type 'T' and an empty DocuType, and the current
                // company's layout rows get Type 'D'. Both are restricted to the CUSTOM and
                // CUSTOM2 kinds.
                string aSQL = "SELECT 'T' AS [Type], '' AS [DocuType], sTemplateCode AS [Code],sTemplateName AS [Description] FROM jalrabexXMLTemplate " + Environment.NewLine +
                                    " WHERE sTemplateType IN ( 'CUSTOM','CUSTOM2') " + Environment.NewLine +
                                    " UNION ALL " + Environment.NewLine +
                                    " SELECT 'D' AS [Type], sDocuType AS [DocuType], sLayoutCode AS [Code],sLayoutName AS [Description] FROM jalrabexDocuLayout " + Environment.NewLine +
                                    " WHERE sCompanyCode = '" + EscapeSqlValue(CurrentAccess.sCompanyCode) + "' AND sLayoutType IN ( 'CUSTOM','CUSTOM2')";
                if (mTransactionType == "Export")
                {
                    
                }
                else if (mTransactionType == "Upload")
                {
                    // Upload query: layouts only, with an empty ErrorCode column that btnOK_Click
                    // fills when the service reports a failure.
                    aSQL = "SELECT 'D' AS [Type], sDocuType AS [DocuType], sLayoutCode AS [Code],sLayoutName AS [Description], '' AS ErrorCode FROM jalrabexDocuLayout " + Environment.NewLine +
                                    " WHERE sCompanyCode = '" + EscapeSqlValue(CurrentAccess.sCompanyCode) + "' AND sLayoutType IN ( 'CUSTOM','CUSTOM2')";
                }
                // If no DataSet or table comes back, mResultTable stays null and the grid is left
                // unbound.
                DataSet aDataSet = JALRABEXUtility.getDataSet(aSQL, false);
                if (aDataSet != null && aDataSet.Tables.Count > 0)
                {
                    mResultTable = aDataSet.Tables[0];
                    // The Boolean Check column defaults to true, so every row starts ticked.
                    // SetOrdinal(0) makes it the first grid column.
                    DataColumn aColumn = new DataColumn();
                    aColumn.ColumnName = "Check";
                    aColumn.DefaultValue = "true";
                    aColumn.DataType = typeof(Boolean);
                    mResultTable.Columns.Add(aColumn);
                    aColumn.SetOrdinal(0);
                }
            }
            if (mResultTable != null)
            {
                BindingSource aBindSource = new BindingSource();
                // Clears any quick-search filter left on the reused view before it is bound again.
                mResultTable.DefaultView.RowFilter = string.Empty;
                aBindSource.DataSource = mResultTable.DefaultView;
                this.dgvView.DataSource = aBindSource;
                // Type and any column not named here are hidden. Check is the only column left
                // editable. ErrorCode stays hidden until an upload reports problems.
                foreach (DataGridViewColumn aDataGridViewColumn in this.dgvView.Columns)
                {
                    aDataGridViewColumn.Visible = true;
                    if (aDataGridViewColumn.Name == "Check")
                    {
                        aDataGridViewColumn.HeaderText = "";
                        aDataGridViewColumn.Width = 30;
                    }
                    else if (aDataGridViewColumn.Name == "DocuType")
                        aDataGridViewColumn.ReadOnly = true;
                    else if (aDataGridViewColumn.Name == "Code")
                        aDataGridViewColumn.ReadOnly = true;
                    else if (aDataGridViewColumn.Name == "Description")
                    {
                        aDataGridViewColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        aDataGridViewColumn.ReadOnly = true;
                    }
                    else if (aDataGridViewColumn.Name == "ErrorCode")
                    {
                        aDataGridViewColumn.Width = 100;
                        aDataGridViewColumn.ReadOnly = true;
                        aDataGridViewColumn.Visible = false;
                    }
                    else
                        aDataGridViewColumn.Visible = false;
                }
                this.dgvView.Refresh();  //automatically it is not updating
                this.dgvView.InitialiseGrid(this.Name);
            }
        }
        #endregion

        #region EscapeSqlValue
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// AB'C becomes AB''C. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(object aValue)
        {
            string aText = Convert.ToString(aValue);
            return aText == null ? string.Empty : aText.Replace("'", "''");
        }
        #endregion

        #region EscapeLikeValue
        /// <summary>
        /// Escapes text for a LIKE pattern in a DataView RowFilter. Each of * % [ ] is wrapped in
        /// brackets so it matches literally, and a quote is doubled; for example 50% becomes 50[%].
        /// </summary>
        private static string EscapeLikeValue(string aValue)
        {
            StringBuilder aBuilder = new StringBuilder();
            foreach (char aChar in aValue)
            {
                if (aChar == '*' || aChar == '%' || aChar == '[' || aChar == ']')
                    aBuilder.Append("[").Append(aChar).Append("]");
                else if (aChar == '\'')
                    aBuilder.Append("''");
                else
                    aBuilder.Append(aChar);
            }
            return aBuilder.ToString();
        }
        #endregion

        #region frmDocuCustomExport load
        /// <summary>
        /// FormInit must run before the bind, since both depend on the mode; the default export
        /// path is ExportedDocument.xml on the desktop.
        /// </summary>
        private void frmDocuCustomExport_Load(object sender, EventArgs e)
        {
            FormInit();
            this.txtFilePath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "ExportedDocument.xml");
            BindAndUpdateGridViewDisplay();
        }
        #endregion
        #region txtSearch_TextChanged
        /// <summary>
        /// Does nothing while the table is missing or empty. Otherwise it ORs a LIKE test for every
        /// visible text-box column; the check-box Check column is left out. For "inv" with
        /// DocuType, Code and Description visible, the filter is: DocuType LIKE '%inv%' OR Code
        /// LIKE '%inv%' OR Description LIKE '%inv%'.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (mResultTable != null && mResultTable.Rows.Count > 0)
            {
                string aRowFilter = string.Empty;
                ccTextBox aTextbox = (ccTextBox)sender;
                if (aTextbox.Text != string.Empty)
                {
                    string aSearchText = EscapeLikeValue(aTextbox.Text);
                    foreach (DataGridViewColumn col in dgvView.Columns)
                    {
                        if (col.Visible && col.GetType() == typeof(DataGridViewTextBoxColumn))
                        {
                            if (aRowFilter == string.Empty)
                                aRowFilter = string.Format(" {0} LIKE '%{1}%' ", col.Name, aSearchText);
                            else
                            {
                                aRowFilter += " OR ";
                                aRowFilter += string.Format(" {0} LIKE '%{1}%' ", col.Name, aSearchText);
                            }
                        }
                    }
                    // The filter only hides rows in the bound view. btnOK_Click selects ticked
                    // rows from the table itself, so ticked rows hidden by a search are still
                    // processed.
                    mResultTable.DefaultView.RowFilter = aRowFilter;
                }
                else
                    mResultTable.DefaultView.RowFilter = string.Empty;
            }
        }
        #endregion
        #region btnOK_Click
        /// <summary>
        /// btnOK carries DialogResult.OK from the designer, so the dialog closes after this handler
        /// unless it sets DialogResult.None, which every validation failure does. After the mode
        /// checks, it collects the rows whose Check is true and either builds the export filters or
        /// uploads each one. A failed upload keeps the dialog open so the coloured rows can be
        /// inspected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (mTransactionType == "Export")
            {
                if (string.IsNullOrEmpty(txtFilePath.Text))
                {
                    MessageBox.Show("Please select file location to exprot!", "Exported File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // GetDirectoryName of a bare file name gives an empty string, which fails
                // Directory.Exists, so a path without a folder is rejected here.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(txtFilePath.Text)) == false)
                {
                    MessageBox.Show("Please select correct file path!", "Exported File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Forces the .xml extension; for example C:\out\layouts.txt becomes
                // C:\out\layouts.xml, and that final name is what gets checked for overwrite.
                this.mFilePath = Path.Combine(Path.GetDirectoryName(txtFilePath.Text), Path.GetFileNameWithoutExtension(txtFilePath.Text) + ".xml");
                if (File.Exists(this.mFilePath))
                {
                    if (MessageBox.Show("Do you want to replace existing file?", "Exported File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            else if (mTransactionType == "Upload")
            {
                // With Standard Layout ticked, the fixed key is used and the text box, which is
                // disabled in that state, is ignored.
                if (this.chkStandardLayout.Checked)
                    mProdcutKey = "STAND-ARDLA-YOUTS-STAND-ARDLA-YOUTS";
                else
                {
                    if (string.IsNullOrEmpty(txtProductKey.Text))
                    {
                        MessageBox.Show("Product key cannot be blank!", "Upload File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    if (ValidateProductKey(txtProductKey.Text) == false)
                    {
                        MessageBox.Show("Product key is not valid!", "Upload File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    mProdcutKey = txtProductKey.Text;
                }
            }
            // The template and layout lists are rebuilt from scratch on every click.
            mTemplateFilter = string.Empty;
            mDocuLayoutFilter = string.Empty;
            DataRow[] aSelectedRows = null;
            // Formats to "Check = True", which the DataTable expression parser reads as a Boolean
            // literal; the search filter is not applied here.
            aSelectedRows = mResultTable.Select(string.Format("Check = {0}", true));

            if (aSelectedRows.Length == 0)
            {
                MessageBox.Show("Please select document to export!", "Exported File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.None;
                return;
            }
            else
            {
                List<KeyValuePair<string, string>> aResponse = new List<KeyValuePair<string, string>>();
                List<KeyValuePair<string, string>> aErrorResponse = new List<KeyValuePair<string, string>>();
                List<KeyValuePair<string, string>> aMarked = new List<KeyValuePair<string, string>>();
                foreach (DataRow item in aSelectedRows)
                {
                    if (mTransactionType == "Export")
                    {
                        // Rows of Type T go into the template list and rows of Type D into the
                        // layout and doc-type lists. The codes are wrapped in quotes as stored.
                        if (item["Type"].ToString() == "T")
                        {
                            if (string.IsNullOrEmpty(mTemplateFilter))
                                mTemplateFilter = "'" + item["Code"] + "'";
                            else
                            {
                                mTemplateFilter += ",";
                                mTemplateFilter += "'" + item["Code"] + "'";
                            }
                        }
                        else if (item["Type"].ToString() == "D")
                        {
                            if (string.IsNullOrEmpty(mDocuLayoutFilter))
                                mDocuLayoutFilter = "'" + item["Code"] + "'";
                            else
                            {
                                mDocuLayoutFilter += ",";
                                mDocuLayoutFilter += "'" + item["Code"] + "'";
                            }
                            if (string.IsNullOrEmpty(mDocuTypeFilter))
                                mDocuTypeFilter = "'" + item["DocuType"] + "'";
                            else
                            {
                                mDocuTypeFilter += ",";
                                mDocuTypeFilter += "'" + item["DocuType"] + "'";
                            }
                        }
                    }
                    else if (mTransactionType == "Upload")
                    {
                        // Only layout rows are uploaded; the Upload query returns no template rows
                        // anyway.
                        if (item["Type"].ToString() == "D")
                        {
                            string aWhereFilter = string.Empty;
                            // Narrows the business-layer read to this row's company, layout code
                            // and document type, with each value quote-escaped.
                            aWhereFilter = " WHERE sCompanyCode = '" + EscapeSqlValue(CurrentAccess.sCompanyCode) + "'";
                            aWhereFilter += " AND sLayoutCode = '" + EscapeSqlValue(item["Code"]) + "'";
                            aWhereFilter += " AND sDocuType = '" + EscapeSqlValue(item["DocuType"]) + "'";

                            string aJason_data = string.Empty;
                            string uploadUrl = CurrentAccess.sWebServiceACOnlineUrl;
                            // The service URL comes from CurrentAccess with a fixed pdt query
                            // parameter appended.
                            string actionUrl = string.Format("{0}?pdt=ACDOC", uploadUrl);

                            BusinessLayer.DocuLayout aBOlayout = new BusinessLayer.DocuLayout(CurrentAccess.cnPublic);
                            aBOlayout.WhereFilter = BusinessLayer.DocuLayout.WhereFilters.VALNOLIAWhereCustom;
                            aBOlayout.VALNOLIAWhereCustom = aWhereFilter;
                            aBOlayout.Open(false);
                            // Sends one POST for each record the filter returns.
                            while (aBOlayout.Read())
                            {
                                // A new request is created for every record because a WebRequest
                                // can be sent only once.
                                WebRequest request = WebRequest.Create(actionUrl);
                                request.Method = "POST";
                                request.ContentType = "application/x-www-form-urlencoded";
                                aJason_data = GetValueInformation(aBOlayout, mProdcutKey);
                                ASCIIEncoding encoding = new ASCIIEncoding();
                                byte[] data = encoding.GetBytes(aJason_data);
                                // ContentLength must be set from the encoded byte count before
                                // GetRequestStream is called.
                                request.ContentLength = data.Length;
                                try
                                {
                                    Stream newStream = request.GetRequestStream();
                                    newStream.Write(data, 0, data.Length);
                                    newStream.Close();

                                    // The first span text is the status and the fourth is the
                                    // error code. A null or short list leaves both as empty
                                    // strings, which falls into the no-response branch.
                                    List<string> uploadInfo = getResponseInformation(request.GetResponse());
                                    string aResString = "";
                                    if (uploadInfo != null && uploadInfo.Count > 0) aResString = uploadInfo[0];
                                    string aErrorCode = (uploadInfo != null && uploadInfo.Count > 3) ? (uploadInfo[3] ?? "") : "";
                                    // The status is compared case-insensitively: OK counts as
                                    // success, ERROR marks the row red, and any other text marks
                                    // it yellow as no response.
                                    if (aResString.ToUpper() == "OK")
                                        aResponse.Add(new KeyValuePair<string, string>(aBOlayout.sDocuType, aBOlayout.sLayoutCode));
                                    else if (aResString.ToUpper() == "ERROR")
                                    {
                                        aErrorResponse.Add(new KeyValuePair<string, string>(aBOlayout.sDocuType, aBOlayout.sLayoutCode));
                                        item["ErrorCode"] = aErrorCode;
                                        // Finds the grid row bound to this DataRow by comparing
                                        // DataRowView.Row. A row hidden by the search filter is
                                        // not in the grid and gets no colour.
                                        foreach (DataGridViewRow aGridRow in dgvView.Rows) if (aGridRow.DataBoundItem is DataRowView && ((DataRowView)aGridRow.DataBoundItem).Row == item) aGridRow.DefaultCellStyle.BackColor = Color.Red;
                                        // Clears the highlight so the selection colour does not
                                        // cover the new row colour.
                                        dgvView.ClearSelection();
                                    }
                                    else
                                    {
                                        aMarked.Add(new KeyValuePair<string, string>(aBOlayout.sDocuType, aBOlayout.sLayoutCode));
                                        item["ErrorCode"] = aErrorCode;
                                        foreach (DataGridViewRow aGridRow in dgvView.Rows) if (aGridRow.DataBoundItem is DataRowView && ((DataRowView)aGridRow.DataBoundItem).Row == item) aGridRow.DefaultCellStyle.BackColor = Color.Yellow;
                                        dgvView.ClearSelection();
                                    }
                                }
                                catch (WebException ex)
                                {
                                    // Shows the HTTP status when the server answered, otherwise
                                    // the exception message, and counts the layout as no response.
                                    HttpWebResponse aErrorHttpResponse = ex.Response as HttpWebResponse;
                                    if (aErrorHttpResponse != null)
                                        MessageBox.Show(aErrorHttpResponse.StatusCode + "\n" +
                                           aErrorHttpResponse.StatusDescription);
                                    else
                                        MessageBox.Show(ex.Message);
                                    aMarked.Add(new KeyValuePair<string, string>(aBOlayout.sDocuType, aBOlayout.sLayoutCode));
                                    foreach (DataGridViewRow aGridRow in dgvView.Rows) if (aGridRow.DataBoundItem is DataRowView && ((DataRowView)aGridRow.DataBoundItem).Row == item) aGridRow.DefaultCellStyle.BackColor = Color.Yellow;
                                    dgvView.ClearSelection();
                                }
                            }
                        }
                    }
                }
                if (mTransactionType == "Upload")
                {
                    // Any red or yellow row keeps the dialog open and reveals the ErrorCode
                    // column. Only a fully successful run lets the OK result close the form.
                    if (aErrorResponse.Count > 0 || aMarked.Count > 0)
                    {
                        this.DialogResult = DialogResult.None;
                        this.dgvView.Columns["ErrorCode"].Visible = true;
                        MessageBox.Show(string.Format("Upload Information!\nError Documnet : {0}\nNo Response Document : {1}", aErrorResponse.Count.ToString(), aMarked.Count.ToString()));
                    }
                    else
                        MessageBox.Show("Upload complete successfully.");

                }
            }
        }
        #endregion
        #region getResponseInformation
        /// <summary>
        /// Reads the whole response in 8 KB chunks, decodes it as ASCII, and wraps it in a
        /// &lt;head&gt; element so several top-level elements still parse as one document. It
        /// returns the InnerText of every span element in document order. Any exception, such as a
        /// body that is not well-formed XML, yields null instead of a partial list.
        /// </summary>
        public static List<string> getResponseInformation(WebResponse response)
        {
            List<string> aResult = new List<string>();
            try
            {
                // dumps the HTML for the HTTP response
                Stream aStream = response.GetResponseStream();

                StringBuilder aStrBuilder = new StringBuilder();
                byte[] aBuffer = new byte[8192];
                string aTempString = null;
                int aCount = 0;
                do
                {
                    aCount = aStream.Read(aBuffer, 0, aBuffer.Length);
                    if (aCount != 0)
                    {
                        aTempString = Encoding.ASCII.GetString(aBuffer, 0, aCount);
                        aStrBuilder.Append(aTempString);
                    }
                }
                while (aCount > 0); // any more data to read?

                XmlDocument doc = new XmlDocument();
                // A null resolver stops the parser from loading external resources referenced by
                // the response.
                doc.XmlResolver = null;
                doc.LoadXml("<head>" + aStrBuilder.ToString() + "</head>");

                XmlNodeList aNodeList = doc.GetElementsByTagName("span");
                foreach (XmlNode node in aNodeList)
                    aResult.Add(node.InnerText);
            }
            catch 
            {
                aResult = null;
            }
            return aResult;
        }
        #endregion

        #region GetValueInformation
        /// <summary>
        /// Builds the form body as "a=" followed by fifteen separately encrypted name=value pairs
        /// joined by "|", in a fixed order that starts with the product key. isLayoutHide is sent
        /// as "1" or "0".
        /// </summary>
        private string GetValueInformation(BusinessLayer.DocuLayout aBOlayout, string aProductKey)
        {
            string aRetString = "a=";

            aRetString += GetEncrytInfo("sProductKey", aProductKey);
            aRetString += "|" + GetEncrytInfo("sDocuType", aBOlayout.sDocuType);
            aRetString += "|" + GetEncrytInfo("sLayoutCode", aBOlayout.sLayoutCode);
            aRetString += "|" + GetEncrytInfo("sLayoutType", aBOlayout.sLayoutType);
            aRetString += "|" + GetEncrytInfo("sLayoutName", aBOlayout.sLayoutName);
            aRetString += "|" + GetEncrytInfo("sLayoutBody", aBOlayout.sLayoutBody);
            aRetString += "|" + GetEncrytInfo("sLayoutMetaHeader", aBOlayout.sLayoutMetaHeader);
            aRetString += "|" + GetEncrytInfo("sLayoutMetaFooter", aBOlayout.sLayoutMetaFooter);
            aRetString += "|" + GetEncrytInfo("sLayoutMetaBody", aBOlayout.sLayoutMetaBody);
            aRetString += "|" + GetEncrytInfo("sLayoutDocument", aBOlayout.sLayoutDocument);

            aRetString += "|" + GetEncrytInfo("sLayoutImage1", aBOlayout.sLayoutImage1);
            aRetString += "|" + GetEncrytInfo("sLayoutImage2", aBOlayout.sLayoutImage2);
            aRetString += "|" + GetEncrytInfo("sLayoutImage3", aBOlayout.sLayoutImage3);
            aRetString += "|" + GetEncrytInfo("sLayoutImage4", aBOlayout.sLayoutImage4);
            aRetString += "|" + GetEncrytInfo("isLayoutHide", aBOlayout.isLayoutHide == true ? "1" : "0");

            return aRetString;
        }
        /// <summary>
        /// Encrypts the name and value together as one "name=value" string; a null value formats as
        /// "name=".
        /// </summary>
        private string GetEncrytInfo(string sPropertyName, string sPropertyValue)
        {
            return JALRABEXEncrypt.Encrypt(string.Format("{0}={1}", sPropertyName, sPropertyValue));
        }
        #endregion

        #region ValidateProductKey
        /// <summary>
        /// Removes every hyphen and then requires exactly 30 ASCII letters or digits, so the
        /// grouping of the hyphens is not checked. For example, six groups of five characters pass,
        /// while 29 characters fail.
        /// </summary>
        private bool ValidateProductKey(string aKey)
        {
            string aKeyStirng = aKey.Replace("-", "");
            Regex regex = new Regex("^[a-zA-Z0-9]{30}$");
            if (regex.IsMatch(aKeyStirng))
                return true;
            else
                return false;
        }
        #endregion

        #region CreateContextMenu
        private void CreateContextMenu()
        {
        }
        #endregion

        #region tsmiSelectAll_Click
        /// <summary>
        /// With no search filter, it replaces the Check column with one that defaults to true.
        /// Adding it fills every existing row, and the grid is then rebound. With a filter active,
        /// only the rows shown in the grid are ticked, so hidden rows keep their state.
        /// </summary>
        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
            {
                this.dgvView.DataSource = null; //due to lostfocus event error while remove and add column
                DataColumn aDataColumn = new DataColumn("Check", typeof(Boolean));
                aDataColumn.DefaultValue = true;
                mResultTable.Columns.Remove("Check");
                mResultTable.Columns.Add(aDataColumn);
                aDataColumn.SetOrdinal(0);
                BindAndUpdateGridViewDisplay();
            }
            else
            {
                this.dgvView.BeginEdit(true);
                foreach (DataGridViewRow row in dgvView.Rows)
                    row.Cells["Check"].Value = true;
                this.dgvView.EndEdit();
                this.dgvView.Refresh();
            }

        }
        #endregion
        #region tsmiUnselectAll_Click
        /// <summary>
        /// Mirror of tsmiSelectAll_Click: with no search filter, every row gets a new Check value
        /// of false; otherwise only the rows shown in the grid are unticked.
        /// </summary>
        private void tsmiUnselectAll_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mResultTable.DefaultView.RowFilter))
            {
                this.dgvView.DataSource = null; //due to lostfocus event error while remove and add column
                DataColumn aDataColumn = new DataColumn("Check", typeof(Boolean));
                aDataColumn.DefaultValue = false;
                mResultTable.Columns.Remove("Check");
                mResultTable.Columns.Add(aDataColumn);
                aDataColumn.SetOrdinal(0);
                BindAndUpdateGridViewDisplay();
            }
            else
            {
                this.dgvView.BeginEdit(true);
                foreach (DataGridViewRow row in dgvView.Rows)
                    row.Cells["Check"].Value = false;
                this.dgvView.EndEdit();
                this.dgvView.Refresh();
            }
        }
        #endregion
        #region btnFileBrowse_Click
        /// <summary>
        /// OverwritePrompt is off because btnOK_Click asks about replacing the file. Cancelling the
        /// dialog empties the path box, which blocks export until a path is chosen.
        /// </summary>
        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            string aFileLocation = "";
            SaveFileDialog aSaveFile = new SaveFileDialog();
            aSaveFile.InitialDirectory = "C";
            aSaveFile.Title = "Select location";
            aSaveFile.Filter = "XML Files (*.xml)|*.xml";
            aSaveFile.OverwritePrompt = false;
            if (aSaveFile.ShowDialog() == DialogResult.OK)
                aFileLocation = aSaveFile.FileName;
            this.txtFilePath.Text = aFileLocation;
        }
        #endregion
        #region tsmiSelect Item
        /// <summary>
        /// Ticks only the highlighted rows, which can differ from the ticked rows; EndEdit commits
        /// the values to the bound table.
        /// </summary>
        private void tsmiSelectSelection_Click(object sender, EventArgs e)
        {
            this.dgvView.BeginEdit(true);
            foreach (DataGridViewRow row in dgvView.SelectedRows)
                row.Cells["Check"].Value = true;
            this.dgvView.EndEdit();
            this.dgvView.Refresh();
        }
        #endregion
        #region tsmiUnselectSelectedItem_Click
        /// <summary>
        /// Unticks only the highlighted rows and commits the values the same way.
        /// </summary>
        private void tsmiUnselectSelection_Click(object sender, EventArgs e)
        {
            this.dgvView.BeginEdit(true);
            foreach (DataGridViewRow row in dgvView.SelectedRows)
                row.Cells["Check"].Value = false;
            this.dgvView.EndEdit();
            this.dgvView.Refresh();
        }
        #endregion

        #region dgvView_CellMouseUp
        /// <summary>
        /// Retakes the selection snapshot once the mouse button is released.
        /// </summary>
        private void dgvView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            mSelectedGridRow = new List<DataGridViewRow>();
            foreach (DataGridViewRow selectedRow in this.dgvView.SelectedRows)
                mSelectedGridRow.Add(selectedRow);
        }
        #endregion
        #region dgvView_CellMouseClick
        /// <summary>
        /// When a check box is clicked in a row that is in the snapshot, every snapshot row is set
        /// to the opposite of the clicked cell's current value and re-selected. For example, with
        /// three rows selected and the clicked one ticked, all three end up unticked. Header
        /// clicks, with RowIndex -1, are ignored.
        /// </summary>
        private void dgvView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dgvView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                if (e.RowIndex >= 0 && mSelectedGridRow.Contains(this.dgvView.Rows[e.RowIndex]))
                {
                    bool aValue = JALRABEXConvert.ToBoolean(dgvView[e.ColumnIndex, e.RowIndex].Value);
                    this.dgvView.BeginEdit(true);
                    foreach (DataGridViewRow selectedRow in mSelectedGridRow)
                    {
                        selectedRow.Cells["Check"].Value = !aValue;
                        selectedRow.Selected = true;
                    }
                    this.dgvView.EndEdit();
                    this.dgvView.Refresh();
                }
            }
        }
        #endregion
        #region dgvView_SelectionChanged
        /// <summary>
        /// Rebuilds the snapshot for selection changes not caused by a mouse press, such as
        /// keyboard moves, and always re-arms the flag for the next change.
        /// </summary>
        private void dgvView_SelectionChanged(object sender, EventArgs e)
        {
            if (mIsDGVSelect)
            {
                mSelectedGridRow = new List<DataGridViewRow>();
                foreach (DataGridViewRow selectedRow in dgvView.SelectedRows)
                    mSelectedGridRow.Add(selectedRow);
            }
            mIsDGVSelect = true;
        }
        #endregion
        #region dgvView_MouseDown
        /// <summary>
        /// Suppresses the snapshot rebuild in the SelectionChanged that the press is about to
        /// cause.
        /// </summary>
        private void dgvView_MouseDown(object sender, MouseEventArgs e)
        {
            mIsDGVSelect = false;
        }

        #endregion
        #region dgvView_MouseClick
        private void dgvView_MouseClick(object sender, MouseEventArgs e)
        {

        }
        #endregion



        #region chkStandardLayout_CheckedChanged
        /// <summary>
        /// The key box is disabled while the standard layout is chosen, matching btnOK_Click, which
        /// ignores it in that case.
        /// </summary>
        private void chkStandardLayout_CheckedChanged(object sender, EventArgs e)
        {
            this.txtProductKey.Enabled = !this.chkStandardLayout.Checked;
        }
        #endregion

        #region dgvView_CellFormatting
        private void dgvView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }
        #endregion
    }
}
