/*
 * Edits a report's SQL query and its parameter definitions in a dialog, then previews the query's
 * result with filter and sort inputs. The query arrives as XML in QueryString, and the first SQL
 * element is shown in the editor. In the editor, each @FilterName and @@default placeholder is
 * swapped for its display name; the swap is reversed whenever the editor text goes back into the
 * XML, on OK and when the result tab opens. Parameter definitions live as XML in ParameterString,
 * from which the tree of insertable names, the swap lists and the result tab's input controls are
 * rebuilt. The result tab reads values from those controls, substitutes them into the query, may
 * wrap it with an ORDER BY from the sort grid, and binds the first returned table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;
using JALRABEX.WinApp.frmUI;

namespace JALRABEX.WinApp
{
    public partial class frmRptSysQuery : ccForm
    {
        /// <summary>
        /// Query XML in a Queries/Query/Name/SQL shape; set by the caller, and overwritten with the
        /// editor text plus restored placeholders on OK and each time the result tab opens.
        /// </summary>
        private String mQueryString = null;
        /// <summary>
        /// Parameters XML: Parameter elements with FilterName, DisplayName and DataType children,
        /// optionally Default and BindingType. It must be loadable XML by the time the form loads,
        /// since LoadFieldsTreeView parses it without a check.
        /// </summary>
        private String mParameterString;
        /// <summary>
        /// Parsed copy of the query XML; GetQueryWithNoTag fills it, and btnOK_Click and
        /// GetQueryFromTextBox write the editor text into its first SQL element before serializing
        /// it.
        /// </summary>
        private XmlDocument mXmlDocument;
        private List<JALRABEXListItemString> mParameterListString;
        /// <summary>
        /// The five fixed @@ placeholders paired with their Default... display names; swapped like
        /// user parameters but without the extra @ prefix.
        /// </summary>
        private List<JALRABEXListItemString> mDefaultParameterListString;
        /// <summary>
        /// Default text of the last RTEXT parameter seen by createControls; reset to empty before
        /// each rebuild and handed to ReplaceFilterTitleValue when results are shown.
        /// </summary>
        private string sFilter;
        /// <summary>
        /// SQL keywords for the editor's autocomplete; each carries a trailing space, as do the
        /// table and column names appended later.
        /// </summary>
        private List<string> DefaultDictionaryList = new List<string>(new[] { "SELECT ", "FROM ", "WHERE ", "LIKE ", "INSERT ", "INTO ", "VALUE ", "UPDATE ", "IN ", "BETWEEN ", "INNER ", "JOIN ", "ON ", "LEFT ", "RIGHT ", "FULL ", "AND ", "CREATE ", "AVG ", "COUNT ", "FIRST ", "LAST ", "MAX ", "MIN ", "SUM ", "GROUP ", "BY ", "HAVING ", "UCASE ", "LCASE ", "MID ", "LEN ", "ROUND ", "NOW ", "FORMAT " });
        /// <summary>
        /// Working autocomplete list: the keywords, then the table names of the current schema,
        /// then column names of the edited query once a text change returns some.
        /// </summary>
        private List<string> DictionaryList;

        /// <summary>
        /// Holds XML rather than bare SQL after OK, because btnOK_Click serializes the whole query
        /// document into it.
        /// </summary>
        public String QueryString
        {
            get { return mQueryString; }
            set { mQueryString = value; }
        }

        public String ParameterString
        {
            get { return mParameterString; }
            set { mParameterString = value; }
        }

        public List<JALRABEXListItemString> ParameterListString
        {
            get { return mParameterListString; }
            set { mParameterListString = value; }
        }

        /// <summary>
        /// InitializeComponent has to run before FromInit so the controls exist; FromInit already
        /// issues a database query for table names, so constructing the form touches the database.
        /// </summary>
        public frmRptSysQuery()
        {
            InitializeComponent();
            FromInit();
        }

        private void FromInit()
        {
            // A null XmlResolver keeps loading from resolving external resources; every
            // XmlDocument in this form is created the same way.
            mXmlDocument = new XmlDocument { XmlResolver = null };
            mParameterListString = new List<JALRABEXListItemString>();
            mDefaultParameterListString = new List<JALRABEXListItemString>();
            LoadDefaultDictonary();
        }

        /// <summary>
        /// Order matters: the tree build fills both swap lists, which ReplaceParametersByDisplay
        /// needs before it can turn placeholders into display names. Without a QueryString the
        /// editor starts empty over a skeleton document.
        /// </summary>
        private void frmRptSysQuery_Load(object sender, EventArgs e)
        {
            LoadFieldsTreeView();
            txtQuery.Text = ReplaceParametersByDisplay(GetQueryWithNoTag(mQueryString));

            // The SortOrder choices are added once here; their values ASC and DESC are what
            // InsertOrder reads back.
            JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cbc = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdSort.Columns["SortOrder"];
            cbc.Items.Add(new JALRABEXListItemString("ASC", "Ascending"));
            cbc.Items.Add(new JALRABEXListItemString("DESC", "Descending"));
        }        

        private string ReplaceParametersByDisplay(String aQueryString)
        {
            String sReturn = aQueryString;
            sReturn = ConvertEditorValue.convertXmlToString(sReturn);

            foreach (var datarow in mParameterListString)
            {
                if (!String.IsNullOrEmpty(datarow.Value))
                {
                    string sMatch = @"\b" + datarow.Value + @"\b";
                    sReturn = Regex.Replace(sReturn, "@" + sMatch, datarow.Text);
                }
            }

            foreach (var datarow in mDefaultParameterListString)
            {
                if (!String.IsNullOrEmpty(datarow.Value))
                {
                    // The default value is the whole pattern with no boundaries, so '@@Company'
                    // also matches the start of '@@CompanyName' and yields 'DefaultCompanyName'.
                    string sMatch = @"" + datarow.Value + @""; ;
                    sReturn = Regex.Replace(sReturn, sMatch, datarow.Text);
                }
            }

            return sReturn;
        }

        /// <summary>
        /// Reverses ReplaceParametersByDisplay on the current editor text and stores the result in
        /// QueryString, restoring user parameters before defaults. The replacement runs over the
        /// whole serialized XML, so a display name appearing in the Name element is rewritten too.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            XmlNodeList nodes = mXmlDocument.GetElementsByTagName("SQL");
            // InnerText escapes XML characters, so a '<' typed in the editor is stored as '&lt;';
            // with no SQL element the document is serialized unchanged.
            if (nodes.Count > 0) nodes[0].InnerText = txtQuery.Text;
            mQueryString = mXmlDocument.InnerXml;

            foreach (var datarow in mParameterListString)
            {
                if (!string.IsNullOrEmpty(datarow.Text))
                {
                    // Example: 'Customer ID' becomes '@CustId'. The word boundaries need a word
                    // character at each end of the display name, so a name ending in '.' is not
                    // matched here, unlike in GetQueryFromTextBox.
                    string sMatch = @"\b" + datarow.Text + @"\b";
                    mQueryString = Regex.Replace(mQueryString, sMatch, "@" + datarow.Value);
                }
            }

            foreach (var datarow in mDefaultParameterListString)
            {
                if (!string.IsNullOrEmpty(datarow.Text))
                {
                    // 'DefaultCompany' turns back into '@@Company'.
                    string sMatch = @"\b" + datarow.Text + @"\b";
                    mQueryString = Regex.Replace(mQueryString, sMatch, "" + datarow.Value + @"");
                }
            }
        }

        /// <summary>
        /// Only switches to the result tab; the rebuild and any automatic run happen in
        /// tabRptSystemQuery_SelectedIndexChanged. If the result tab is already selected the index
        /// does not change, so nothing is rebuilt.
        /// </summary>
        private void btnDataPreview_Click(object sender, EventArgs e)
        {
            try
            {
                tabRptSystemQuery.SelectedIndex = tabRptSystemQuery.TabPages.IndexOf(tpResult);
                tabRptSystemQuery.Select();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Data Preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 presses the preview button, and the key still goes on to the base handling
            // afterwards.
            if (keyData == Keys.F5) btnDataPreview.PerformClick();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Parses the query XML into mXmlDocument and returns the text of its first SQL element.
        /// With null or empty input it loads a one-query skeleton instead, so later writes to the
        /// SQL element have a target, and returns an empty editor text; loaded XML with no SQL
        /// element also gives an empty text.
        /// </summary>
        private string GetQueryWithNoTag(string aSourceQuery)
        {
            if (!string.IsNullOrEmpty(aSourceQuery))
            {
                // The document is replaced here, so btnOK_Click and GetQueryFromTextBox write into
                // the document parsed on this call.
                mXmlDocument = new XmlDocument { XmlResolver = null };
                mXmlDocument.LoadXml(aSourceQuery);
                XmlNodeList nodeList = mXmlDocument.GetElementsByTagName("SQL");
                if (nodeList.Count > 0)
                {
                    XmlNode xmlNode = nodeList[0];
                    return xmlNode.InnerText;
                }
            }
            else
            {
                const string DEFAULT_SQL = @"<Queries>
  <Query>
    <Name>Dataset Name</Name>
    <SQL>Query Code</SQL>
  </Query>
</Queries>";
                mXmlDocument = new XmlDocument { XmlResolver = null };
                mXmlDocument.LoadXml(DEFAULT_SQL);
            }
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the insertable-name tree and both swap lists from ParameterString. Tree nodes
        /// use the placeholder as key and the display name as text, so double-clicking inserts the
        /// display name. Parameters with an empty FilterName or with DataType SORT are left out of
        /// both the tree and mParameterListString. Each Parameter element must have FilterName and
        /// DataType children, and DisplayName when it is kept.
        /// </summary>
        private void LoadFieldsTreeView()
        {
            mDefaultParameterListString = new List<JALRABEXListItemString>();
            var tnDefaultParameter = new TreeNode("DefaultParameters");
            tnDefaultParameter.Nodes.Add("@@Company", "DefaultCompany");
            tnDefaultParameter.Nodes.Add("@@Currency", "DefaultCurrency");
            tnDefaultParameter.Nodes.Add("@@DecimalFormat", "DefaultDecimalFormat");
            tnDefaultParameter.Nodes.Add("@@FSD", "DefaultFinancialStartDate");
            tnDefaultParameter.Nodes.Add("@@FED", "DefaultFinancialEndDate");

            mDefaultParameterListString.Add(new JALRABEXListItemString("@@Company", "DefaultCompany"));
            mDefaultParameterListString.Add(new JALRABEXListItemString("@@Currency", "DefaultCurrency"));
            mDefaultParameterListString.Add(new JALRABEXListItemString("@@DecimalFormat", "DefaultDecimalFormat"));
            mDefaultParameterListString.Add(new JALRABEXListItemString("@@FSD", "DefaultFinancialStartDate"));
            mDefaultParameterListString.Add(new JALRABEXListItemString("@@FED", "DefaultFinancialEndDate"));

            // Clearing first lets each call replace the tree instead of appending to it, which
            // matters because the parameter dialogs call this again.
            trvFields.Nodes.Clear();
            trvFields.Nodes.Add(tnDefaultParameter);

            XmlDocument xDocument = new XmlDocument { XmlResolver = null };
            xDocument.LoadXml(mParameterString);
            XmlNodeList nlParameters = xDocument.GetElementsByTagName("Parameter");
            TreeNode tnParameter = new TreeNode("Parameters");
            mParameterListString = new List<JALRABEXListItemString>();
            foreach (XmlNode node in nlParameters)
            {
                if (!string.IsNullOrEmpty(node["FilterName"].InnerText) && node["DataType"].InnerText != "SORT")
                {
                    tnParameter.Nodes.Add(node["FilterName"].InnerText, node["DisplayName"].InnerText);
                    mParameterListString.Add(new JALRABEXListItemString(node["FilterName"].InnerText, node["DisplayName"].InnerText));
                }
            }
            trvFields.Nodes.Add(tnParameter);
            trvFields.ExpandAll();
        }

        /// <summary>
        /// Resets DictionaryList to the keywords and appends each table name of the connection's
        /// default schema (SCHEMA_ID() with no argument), each with a trailing space. Called at
        /// construction and again whenever txtQuery_TextChanged finds columns, which drops column
        /// names from earlier text.
        /// </summary>
        private void LoadDefaultDictonary()
        {
            DictionaryList = new List<string>();
            foreach (var item in DefaultDictionaryList) DictionaryList.Add(item);
            DataSet dsTable = JALRABEXUtility.getDataSet("SELECT name FROM sys.tables WHERE schema_id IN (SELECT SCHEMA_ID()) ORDER BY name", false);
            if (dsTable.Tables.Count > 0 && dsTable.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsTable.Tables[0].Rows)
                    DictionaryList.Add(dr[0].ToString() + " ");
            }
        }

        /// <summary>
        /// Inserts a child node's display name at the caret, replacing any selection; the two group
        /// nodes are ignored by their text. The inserted name becomes a placeholder again through
        /// the reverse swap.
        /// </summary>
        private void trvFields_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Text != "Parameters" && e.Node.Text != "DefaultParameters")
            {
                if (e.Node.Parent.Text == "Parameters" || e.Node.Parent.Text == "DefaultParameters") txtQuery.SelectedText = e.Node.Text;
            }
        }

        /// <summary>
        /// Runs the editor query, or only its selection, with every known parameter blanked, so the
        /// parameter dialog can offer the result's column names after a leading 'Filter Name'
        /// entry. Accepting the dialog replaces ParameterString and rebuilds the tree.
        /// </summary>
        private void btnParameters_Click(object sender, EventArgs e)
        {
            List<JALRABEXListItemString> objList = new List<JALRABEXListItemString>();
            objList = getNewParameterList();

            List<JALRABEXListItemString> objListMinQuery = new List<JALRABEXListItemString>();
            List<JALRABEXListItemString> lstFilter = new List<JALRABEXListItemString>();
            lstFilter.Add(new JALRABEXListItemString("Filter Name", "Filter Name"));

            // The entry carries the SQL in both its value and its text; a selection limits the run
            // to the selected part.
            if (txtQuery.SelectedText.Length > 0) objListMinQuery.Add(new JALRABEXListItemString(txtQuery.SelectedText, txtQuery.SelectedText));
            else objListMinQuery.Add(new JALRABEXListItemString(txtQuery.Text, txtQuery.Text));

            JALRABEXUtility.ReplaceCustomSqlValue(objListMinQuery, objList);
            DataSet ds = JALRABEXUtility.getCustomSqlDataset(objListMinQuery);
            // An empty DataSet leaves only the 'Filter Name' entry in the list.
            if (ds.Tables.Count > 0)
            {
                foreach (DataColumn dc in ds.Tables[0].Columns)
                    lstFilter.Add(new JALRABEXListItemString(dc.ColumnName, dc.ColumnName));
            }

            var frm = new frmRptSysParameter();
            frm.EntryStatus = "None";
            frm.FilterComboList = lstFilter;
            frm.ParameterString = mParameterString;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                mParameterString = frm.ParameterString;
                LoadFieldsTreeView();
            }
        }

        /// <summary>
        /// Builds the result tab's input controls in flpControl from the Parameter nodes and fills
        /// the sort grid choices. A label is added for each non-SORT parameter, but an input only
        /// for a recognized DataType, so an unknown type leaves a label with no input. Each input's
        /// Tag holds the list [FilterName, DataType, DisplayName], the positions getParameterList
        /// reads back.
        /// </summary>
        private void createControls(XmlNodeList lstNode)
        {
            //Remove where cause
            int iRemove = -1;
            int iRemoveHaving = -1;
            // For autocomplete sample data, the first query is cut at its last WHERE, then at the
            // last HAVING in what remains. Example: 'SELECT a FROM t WHERE a = @p GROUP BY a
            // HAVING COUNT(*) > 1' loses everything from WHERE, GROUP BY included, leaving 'SELECT
            // a FROM t '. The search ignores case and also matches inside longer words.
            List<JALRABEXListItemString> objList = JALRABEXUtility.fillCustomQuery(mQueryString);
            if (objList.Count > 0)
            {
                iRemove = objList[0].Text.ToUpper().LastIndexOf("WHERE");
                if (iRemove > -1) objList[0].Text = objList[0].Text.Remove(iRemove);

                iRemoveHaving = objList[0].Text.ToUpper().LastIndexOf("HAVING");
                if (iRemoveHaving > -1) objList[0].Text = objList[0].Text.Remove(iRemoveHaving);
            }
            DataSet ds = JALRABEXUtility.getCustomSqlDataset(objList);
            //Remove where cause

            JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn cbcBy = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdSort.Columns["SortBy"];
            // SORT parameters whose Default is ASC or DESC are queued here and become preset sort
            // rows after the loop.
            List<JALRABEXListItemString> lstDefaultSortOrder = new List<JALRABEXListItemString>();

            List<string> lstData = new List<string>();
            string sFilterName, sDataType, sDisplayName, sDefault, sBindingType;
            bool bSortVisible = false;
            foreach (XmlNode node in lstNode)
            {
                // Reset per node so a missing child reads as empty instead of keeping the previous
                // parameter's value; child names are matched without regard to case.
                sFilterName = "";
                sDisplayName = "";
                sDataType = "";
                sDefault = "";
                sBindingType = "";
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    switch (childNode.Name.ToUpper())
                    {
                        case "FILTERNAME":
                            sFilterName = childNode.InnerText;
                            break;
                        case "DISPLAYNAME":
                            sDisplayName = childNode.InnerText;
                            break;
                        case "DATATYPE":
                            sDataType = childNode.InnerText;
                            break;
                        case "DEFAULT":
                            sDefault = childNode.InnerText;
                            break;
                        case "BINDINGTYPE":
                            sBindingType = childNode.InnerText;
                            break;
                    }
                }

                if (sDataType.ToUpper() != "SORT")
                {
                    Label lblTemp = new Label {Text = sDisplayName, Name = "lbl" + sFilterName, AutoSize = true};
                    flpControl.Controls.Add(lblTemp);
                }

                // A fresh list per parameter, since the control built below keeps a reference to
                // it in Tag.
                lstData = new List<string>();
                lstData.Add(sFilterName);
                lstData.Add(sDataType);
                lstData.Add(sDisplayName);
                switch (sDataType.ToUpper())
                {
                    // RTEXT gets no input control; its Default becomes the filter title text.
                    case "RTEXT":
                        sFilter = sDefault;
                        break;
                    // SORT entries go into the SortBy column with the filter name as value, and
                    // that name is what InsertOrder places in the ORDER BY, so it has to name a
                    // column of the query's result.
                    case "SORT":
                        bSortVisible = true;
                        cbcBy.Items.Add(new JALRABEXListItemString(sFilterName, sDisplayName));
                        if (sDefault.ToUpper() == "ASC" || sDefault.ToUpper() == "DESC") lstDefaultSortOrder.Add(new JALRABEXListItemString(sFilterName, sDefault.ToUpper()));
                        break;
                    case "TEXT":
                    case "NUMBER":
                        ccTextBox txtTemp = new ccTextBox();
                        if (sDataType.ToUpper() == "NUMBER") txtTemp.TextBoxType = ccTextBox.TextBoxTypeEnum.Number;
                        else txtTemp.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
                        txtTemp.Name = @"txt" + sFilterName;
                        txtTemp.Tag = lstData;
                        txtTemp.Width = 150;
                        txtTemp.Text = sDefault;
                        //Dictionary 추출
                        if (sBindingType.ToUpper() == "CREATEDQUERY")
                        {
                            // With BindingType CREATEDQUERY, suggestions come from the column
                            // whose name equals the filter name in the trimmed query's result; if
                            // that column is missing, the box still switches to an empty custom
                            // source.
                            if (ds.Tables.Count > 0 && ds.Tables[0].Columns.Count > 0)
                            {
                                AutoCompleteStringCollection items = new AutoCompleteStringCollection();
                                if (ds.Tables[0].Columns.Contains(sFilterName))
                                {
                                    foreach (DataRow dr in ds.Tables[0].Rows)
                                        items.Add(dr[sFilterName].ToString());
                                }
                                txtTemp.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                txtTemp.AutoCompleteSource = AutoCompleteSource.CustomSource;
                                txtTemp.AutoCompleteCustomSource = items;
                            }
                        }
                        //Dictionary 추출
                        flpControl.Controls.Add(txtTemp);
                        break;
                    case "DATE":
                        // Dates show in the user's configured format. A Default of MONTHBEGIN or
                        // MONTHEND sets the first or last day of the current month; any other
                        // Default keeps the picker's initial value.
                        ccDateTimePicker dtpTemp = new ccDateTimePicker { Name = @"dtp" + sFilterName, Format = DateTimePickerFormat.Custom, CustomFormat = CurrentAccess.sDateFormat, Tag = lstData, Width = 150 };
                        if (sDefault.ToUpper() == "MONTHBEGIN") dtpTemp.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
                        else if (sDefault.ToUpper() == "MONTHEND") dtpTemp.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
                        flpControl.Controls.Add(dtpTemp);
                        break;
                    case "BOOLEAN":
                        CheckBox chk = new CheckBox { Name = @"chk" + sFilterName, Text = @"", Tag = lstData };
                        flpControl.Controls.Add(chk);
                        break;
                    case "COMBO3":
                        // Three-state choice: N/A carries an empty value, which getParameterList
                        // leaves out, while Yes and No send 1 and 0.
                        ccComboBox cboTemp = new ccComboBox { Name = @"cbo" + sFilterName, Tag = lstData };
                        cboTemp.Items.Add(new JALRABEXListItemString("", "N/A"));
                        cboTemp.Items.Add(new JALRABEXListItemString("1", "Yes"));
                        cboTemp.Items.Add(new JALRABEXListItemString("0", "No"));
                        cboTemp.Width = 150;
                        flpControl.Controls.Add(cboTemp);
                        break;
                    case "COMBO":
                        // The Default names the list to load, BANK or QUOTATION; any other Default
                        // leaves the box empty.
                        ccComboBox cboTemp1 = new ccComboBox { Name = @"cbo" + sFilterName, Tag = lstData };
                        if (sDefault.ToUpper() == "BANK") JALRABEXLoadCombo.loadCboChart(cboTemp1, "Bank");
                        else if (sDefault.ToUpper() == "QUOTATION") JALRABEXLoadCombo.loadCboQuotation(cboTemp1);
                        cboTemp1.Width = 150;
                        flpControl.Controls.Add(cboTemp1);
                        break;
                    case "COMBOLIST":
                        ccComboBox cboTemp2 = new ccComboBox();
                        // DropDownList allows no free typing; a Default of BANK, JOB or EMPLOYEE
                        // picks the data loaded.
                        cboTemp2.DropDownStyle = ComboBoxStyle.DropDownList;
                        cboTemp2.Name = @"cbo" + sFilterName;
                        cboTemp2.Tag = lstData;
                        if (sDefault.ToUpper() == "BANK") JALRABEXLoadCombo.loadCboChart(cboTemp2, "Bank");
                        else if (sDefault.ToUpper() == "JOB") JALRABEXLoadCombo.loadCboJob(cboTemp2);
                        else if (sDefault.ToUpper() == "EMPLOYEE") JALRABEXLoadCombo.loadCboEmployee(cboTemp2);
                        cboTemp2.Width = 150;
                        flpControl.Controls.Add(cboTemp2);
                        break;
                    case "COMBOTEXT":
                        // Combined combo and text input; getParameterList reads its Txt value, and
                        // its combo is filled by a Default of QUOTATION or CUSTOMER.
                        var uc = new ucComboTextbox { Name = @"ucCT" + sFilterName, Tag = lstData };
                        if (sDefault.ToUpper() == "QUOTATION") JALRABEXLoadCombo.loadCboQuotation(uc.cbo);
                        else if (sDefault.ToUpper() == "CUSTOMER") JALRABEXLoadCombo.loadCboCustomer(uc.cbo);
                        uc.Width = 150;
                        flpControl.Controls.Add(uc);
                        break;
                }
            }

            // The sort grid and its move buttons are shown only when at least one SORT parameter
            // exists.
            grdSort.Visible = bSortVisible;
            btnUp.Visible = bSortVisible;
            btnDown.Visible = bSortVisible;
            // Each preset adds a row with the column in SortBy and ASC or DESC in SortOrder, in
            // the order the parameters appear.
            foreach (var item in lstDefaultSortOrder)
            {
                int i = grdSort.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdSort.Rows[i].Cells["SortBy"], item.Value);
                JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)grdSort.Rows[i].Cells["SortOrder"], item.Text);
            }
        }

        /// <summary>
        /// Rebuilds the result tab each time it is selected. The editor text is turned back into
        /// query XML first, so the preview uses unsaved edits. Old controls, sort rows, result text
        /// and grid are then cleared before createControls runs, and sFilter is reset so only a
        /// current RTEXT parameter can set it. When every parameter is SORT, or there are none,
        /// there is nothing to fill in and the result runs at once.
        /// </summary>
        private void tabRptSystemQuery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabRptSystemQuery.SelectedTab == tpResult)
            {
                // Overwriting mQueryString here means QueryString follows the editor even if
                // btnOK_Click never runs.
                mQueryString = GetQueryFromTextBox();
                flpControl.Controls.Clear();
                grdSort.Rows.Clear();
                txtResultQuery.Text = string.Empty;
                dgvResultView.DataSource = null;

                var xDocument = new XmlDocument { XmlResolver = null };
                xDocument.LoadXml(mParameterString);
                sFilter = "";
                XmlNodeList nlParameters = xDocument.GetElementsByTagName("Parameter");

                createControls(nlParameters);
                bool bCheck = false;
                foreach (XmlNode node in nlParameters)
                {
                    if (node["DataType"].InnerText != "SORT")
                    {
                        bCheck = true;
                        break;
                    }
                }
                if (!bCheck) btnResult.PerformClick();
            }
        }

        /// <summary>
        /// Same reverse swap as btnOK_Click, but it returns the XML instead of storing it. For user
        /// parameters it also escapes '.' in the display name and ends the match with (?!\w)
        /// instead of \b. Example: 'Ref No.' followed by a space still matches here, whereas a
        /// trailing \b would need a word character before the space.
        /// </summary>
        private string GetQueryFromTextBox()
        {
            String sReturn = String.Empty;
            XmlNodeList nodes = mXmlDocument.GetElementsByTagName("SQL");
            if (nodes.Count > 0) nodes[0].InnerText = txtQuery.Text;
            sReturn = mXmlDocument.InnerXml;

            foreach (var datarow in mParameterListString)
            {
                if (!string.IsNullOrEmpty(datarow.Text))
                {
                    string sMatch = @"\b" + datarow.Text.Replace(".", @"\.") + @"(?!\w)";
                    sReturn = Regex.Replace(sReturn, sMatch, "@" + datarow.Value);
                }
            }

            foreach (var datarow in mDefaultParameterListString)
            {
                if (!string.IsNullOrEmpty(datarow.Text))
                {
                    string sMatch = @"\b" + datarow.Text + @"\b";
                    sReturn = Regex.Replace(sReturn, sMatch, "" + datarow.Value + @"");
                }
            }

            return sReturn;
        }

        /// <summary>
        /// Moves the current sort row one place down by swapping cell values. Count - 2 is treated
        /// as the last real row, the one above the new-row placeholder, so neither it nor the
        /// placeholder moves down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (grdSort.CurrentRow == null) return;
            if (grdSort.CurrentRow.IsNewRow) return;
            if (grdSort.CurrentRow.Index == grdSort.Rows.Count - 2) return;

            SwapRows(grdSort, grdSort.CurrentRow.Index, grdSort.CurrentRow.Index + 1);
        }

        /// <summary>
        /// Moves the current sort row one place up; the first row and the placeholder row stay put.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (grdSort.CurrentRow == null) return;
            if (grdSort.CurrentRow.IsNewRow) return;
            if (grdSort.CurrentRow.Index == 0) return;

            SwapRows(grdSort, grdSort.CurrentRow.Index, grdSort.CurrentRow.Index - 1);
        }

        /// <summary>
        /// Swaps two rows column by column: combo cells by selected value through JALRABEXCombobox,
        /// other cells by Value read via ToString, so those cells need a value. The current cell
        /// then moves to the swapped row in the same column, so the selection follows the row and
        /// repeated clicks keep moving it.
        /// </summary>
        private void SwapRows(DataGridView dgv, int iCurrent, int iSwap)
        {
            string sCurrent;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i] is JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)
                {
                    sCurrent = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgv[i, iCurrent]);
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgv[i, iCurrent], JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgv[i, iSwap]));
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgv[i, iSwap], sCurrent);
                }
                else
                {
                    sCurrent = dgv[i, iCurrent].Value.ToString();
                    dgv[i, iCurrent].Value = dgv[i, iSwap].Value;
                    dgv[i, iSwap].Value = sCurrent;
                }
            }
            int c = dgv.CurrentCell.ColumnIndex;
            dgv.CurrentCell = dgv[c, iSwap];
        }

        // Show Result
        private void btnResult_Click(object sender, EventArgs e)
        {
            // Splits the stored query through fillCustomQuery, substitutes the values from the
            // filter controls, applies the sort grid, then runs it. The final SQL of the first
            // entry is shown in txtResultQuery, so fillCustomQuery has to return at least one
            // entry; only the first returned table is bound.
            dgvResultView.DataSource = null;
            List<JALRABEXListItemString> objList = JALRABEXUtility.fillCustomQuery(mQueryString);
            List<JALRABEXListItemString> lstParms = getParameterList();
            JALRABEXUtility.ReplaceCustomSqlValue(objList, lstParms);
            InsertOrder(objList);

            String sResultFilter = "";
            sResultFilter = JALRABEXUtility.ReplaceFilterTitleValue(sFilter, lstParms);

            DataSet ds = JALRABEXUtility.getCustomSqlDataset(objList);
            txtResultQuery.Text = objList[0].Text;
            if (ds.Tables.Count > 0) dgvResultView.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// Builds an ORDER BY from the sort grid and wraps every query in the list with it. Rows
        /// missing a column or a direction are skipped. Example: rows (Name, ASC) and (Date, DESC)
        /// give 'SELECT * FROM (q) a ORDER BY Name, Date DESC', with ASC left implicit. The derived
        /// table alias a makes the sort refer to the inner query's result columns.
        /// </summary>
        private void InsertOrder(List<JALRABEXListItemString> lstQuery)
        {
            string sSortSeq = "";
            List<string> lstDupSortSeq = new List<string>();
            foreach (DataGridViewRow row in grdSort.Rows)
            {
                if (row.IsNewRow) continue;;
                string sBy = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["SortBy"]);
                string sOrder = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["SortOrder"]);
                if (sBy == "" || sOrder == "") continue;
                // A repeated column abandons the whole ordering, not only the duplicate row, and
                // the queries are left unwrapped.
                if (lstDupSortSeq.Contains(sBy)) return;
                lstDupSortSeq.Add(sBy);

                if (sOrder == "ASC")
                    if (sSortSeq == "") sSortSeq += sBy;
                    else sSortSeq = sSortSeq + ", " + sBy;
                else if (sOrder == "DESC")
                    if (sSortSeq == "") sSortSeq = sSortSeq + sBy + " DESC";
                    else sSortSeq = sSortSeq + ", " + sBy + " DESC";
            }

            if (sSortSeq == "") return;
            foreach (var dr in lstQuery)
                dr.Text = "SELECT * FROM (" + dr.Text + ") a ORDER BY " + sSortSeq;
        }

        /// <summary>
        /// Collects the result tab's input values as pairs of filter name and SQL-ready text, using
        /// the Tag list stored by createControls; labels and other controls are skipped. Whether an
        /// empty input is still sent depends on its type, as the cases below show.
        /// </summary>
        private List<JALRABEXListItemString> getParameterList()
        {
            List<JALRABEXListItemString> lstReturn = new List<JALRABEXListItemString>();

            string sFilterName;
            string sDataType;
            string sDisplayName;
            foreach (Control ctl in flpControl.Controls)
            {
                sFilterName = "";
                sDataType = "";
                sDisplayName = "";
                if (ctl is ccTextBox || ctl is ccDateTimePicker || ctl is CheckBox || ctl is ccComboBox || ctl is ucComboTextbox)
                {
                    List<string> lstTemp = (List<string>)ctl.Tag;
                    sFilterName = lstTemp[0];
                    sDataType = lstTemp[1];
                    sDisplayName = lstTemp[2];
                }
                else
                {
                    continue;
                }

                if (sFilterName == "" || sDataType == "")
                {
                    continue;
                }

                string sTemp;
                switch (sDataType.ToUpper())
                {
                    case "TEXT":
                    case "NUMBER":
                        // Single quotes are doubled for SQL string literals, so O'Neil becomes
                        // O''Neil; an empty box sends nothing.
                        if (ctl.Text != "") lstReturn.Add(new JALRABEXListItemString(sFilterName, ctl.Text.Replace("'", "''")));
                        break;
                    case "BOOLEAN":
                        // A checkbox always sends either 1 or 0.
                        if (((CheckBox)ctl).Checked) lstReturn.Add(new JALRABEXListItemString(sFilterName, "1"));
                        else lstReturn.Add(new JALRABEXListItemString(sFilterName, "0"));
                        break;
                    case "COMBO3":
                        // The N/A choice has an empty value and is therefore left out.
                        sTemp = JALRABEXCombobox.GetSelectedValueString((ccComboBox)ctl);
                        if (sTemp != "") lstReturn.Add(new JALRABEXListItemString(sFilterName, sTemp));
                        break;
                    case "COMBO":
                        sTemp = JALRABEXCombobox.GetSelectedValueString((ccComboBox)ctl);
                        if (sTemp != "") lstReturn.Add(new JALRABEXListItemString(sFilterName, sTemp));
                        break;
                    case "COMBOLIST":
                        // Unlike COMBO, an empty selection is still sent as a value.
                        sTemp = JALRABEXCombobox.GetSelectedValueString((ccComboBox)ctl);
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, sTemp));
                        break;
                    case "DATE":
                        DateTime dt = ((ccDateTimePicker)ctl).Value;
                        // Dates always go out as yyyy-MM-dd, whatever the display format.
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, dt.ToString("yyyy-MM-dd")));
                        break;
                    case "COMBOTEXT":
                        // Quotes are doubled as for text; a null Txt is passed on as null.
                        sTemp = ((ucComboTextbox)ctl).Txt;
                        if (sTemp != null) sTemp = sTemp.Replace("'", "''");
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, sTemp));
                        break;
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// Lists each parameter of a recognized DataType with an empty value, used to blank the
        /// placeholders when the query is run only to learn its columns. RTEXT, SORT and unknown
        /// types are skipped. Without parameter XML a skeleton holding one SORT parameter is
        /// parsed, which yields an empty list.
        /// </summary>
        private List<JALRABEXListItemString> getNewParameterList()
        {
            List<JALRABEXListItemString> lstReturn = new List<JALRABEXListItemString>();

            string sFilterName = string.Empty;
            string sDataType = string.Empty;
            string sDisplayName = string.Empty;
            string sDefault = string.Empty;
            var xDocument = new XmlDocument { XmlResolver = null };

            if (string.IsNullOrEmpty(mParameterString))
            {
                const string DEFAULTXML = @"<Parameters>
  <Parameter>
    <FilterName>Filter Name</FilterName>
    <DisplayName>Display Name</DisplayName>
    <DataType>SORT</DataType>
  </Parameter>
</Parameters>";
                xDocument.LoadXml(DEFAULTXML);
            }
            else xDocument.LoadXml(mParameterString);

            XmlNodeList nlParameters = xDocument.GetElementsByTagName("Parameter");
            foreach (XmlNode node in nlParameters)
            {
                // Child names match with exact case here and values come from InnerXml; the
                // variables are not reset per Parameter, so a missing child keeps the previous
                // parameter's value.
                foreach (XmlNode childNode in node)
                {
                    switch (childNode.Name)
                    {
                        case "FilterName":
                            sFilterName = childNode.InnerXml;
                            break;
                        case "DisplayName":
                            sDisplayName = childNode.InnerXml;
                            break;
                        case "DataType":
                            sDataType = childNode.InnerXml;
                            break;
                        case "Default":
                            sDefault = childNode.InnerXml;
                            break;
                    }
                }

                switch (sDataType.ToUpper())
                {
                    case "TEXT":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "NUMBER":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "BOOLEAN":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBO3":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBO":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBOLIST":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "DATE":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                    case "COMBOTEXT":
                        lstReturn.Add(new JALRABEXListItemString(sFilterName, ""));
                        break;
                }
            }
            return lstReturn;
        }

        /// <summary>
        /// Like btnParameters_Click, but hands an empty value list to ReplaceCustomSqlValue and
        /// opens the dialog in Add mode.
        /// </summary>
        private void tsmiParameterAdd_Click(object sender, EventArgs e)
        {
            List<JALRABEXListItemString> objList = new List<JALRABEXListItemString>();
            List<JALRABEXListItemString> objListMinQuery = new List<JALRABEXListItemString>();
            List<JALRABEXListItemString> lstFilter = new List<JALRABEXListItemString>();
            lstFilter.Add(new JALRABEXListItemString("Filter Name", "Filter Name"));

            if (txtQuery.SelectedText.Length > 0) objListMinQuery.Add(new JALRABEXListItemString(txtQuery.SelectedText, txtQuery.SelectedText));
            else objListMinQuery.Add(new JALRABEXListItemString(txtQuery.Text, txtQuery.Text));

            JALRABEXUtility.ReplaceCustomSqlValue(objListMinQuery, objList);
            DataSet ds = JALRABEXUtility.getCustomSqlDataset(objListMinQuery);
            if (ds.Tables.Count > 0)
            {
                foreach (DataColumn dc in ds.Tables[0].Columns)
                    lstFilter.Add(new JALRABEXListItemString(dc.ColumnName, dc.ColumnName));
            }
            var frm = new frmRptSysParameter();
            frm.EntryStatus = "Add";
            frm.FilterComboList = lstFilter;
            frm.ParameterString = mParameterString;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                mParameterString = frm.ParameterString;
                LoadFieldsTreeView();
            }
        }

        /// <summary>
        /// Edit mode also hands the dialog the selected tree node. Replacement values come from the
        /// result tab's current controls rather than blanks, so the list is empty unless that tab
        /// has been built.
        /// </summary>
        private void tsmiParameterEdit_Click(object sender, EventArgs e)
        {
            List<JALRABEXListItemString> objList = new List<JALRABEXListItemString>();
            objList = getParameterList();

            List<JALRABEXListItemString> objListMinQuery = new List<JALRABEXListItemString>();
            List<JALRABEXListItemString> lstFilter = new List<JALRABEXListItemString>();
            lstFilter.Add(new JALRABEXListItemString("Filter Name", "Filter Name"));

            if (txtQuery.SelectedText.Length > 0) objListMinQuery.Add(new JALRABEXListItemString(txtQuery.SelectedText, txtQuery.SelectedText));
            else objListMinQuery.Add(new JALRABEXListItemString(txtQuery.Text, txtQuery.Text));

            JALRABEXUtility.ReplaceCustomSqlValue(objListMinQuery, objList);
            DataSet ds = JALRABEXUtility.getCustomSqlDataset(objListMinQuery);
            if (ds.Tables.Count > 0)
            {
                foreach (DataColumn dc in ds.Tables[0].Columns)
                    lstFilter.Add(new JALRABEXListItemString(dc.ColumnName, dc.ColumnName));
            }

            var frm = new frmRptSysParameter();
            frm.EntryStatus = "Edit";
            frm.CurrentItem = trvFields.SelectedNode;
            frm.FilterComboList = lstFilter;
            frm.ParameterString = mParameterString;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                mParameterString = frm.ParameterString;
                LoadFieldsTreeView();
            }
        }

        /// <summary>
        /// After confirmation, deletes each non-SORT Parameter whose DisplayName equals the
        /// selected node's text, so two parameters sharing a display name both go. Matches are
        /// collected first and removed afterwards, since removing while walking ChildNodes would
        /// change the live list being walked. For a default parameter or a group node nothing
        /// matches unless a user parameter shares that text.
        /// </summary>
        private void tsmiParameterDelete_Click(object sender, EventArgs e)
        {
            List<XmlNode> lstRemoveNode = new List<XmlNode>();
            TreeNode node = trvFields.SelectedNode;
            if (MessageBox.Show("Are you want to delete " + node.Text + " parameter?", "Deleting Parameter", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var xDocument = new XmlDocument { XmlResolver = null };
                xDocument.LoadXml(mParameterString);
                // Only direct children of the root element are checked.
                foreach (XmlNode rdataNode in xDocument.ChildNodes[0].ChildNodes)
                {
                    if (rdataNode["DataType"].InnerText != "SORT")
                    {
                        if (rdataNode["DisplayName"].InnerText == node.Text) lstRemoveNode.Add(rdataNode);
                    }
                }

                foreach (var item in lstRemoveNode) item.ParentNode.RemoveChild(item);
                mParameterString = xDocument.InnerXml;
                LoadFieldsTreeView();
            }
        }

        /// <summary>
        /// Any click selects the node under the cursor, so the menu items act on it. On a right
        /// click, the Parameters group enables only Add, while any other node, defaults and the
        /// DefaultParameters group included, enables only Edit and Delete.
        /// </summary>
        private void trvFields_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode objNode = trvFields.GetNodeAt(e.X, e.Y);
            if (objNode != null)
            {
                trvFields.SelectedNode = objNode;

                if (e.Button == MouseButtons.Right)
                {
                    if (objNode.Text == "Parameters")
                    {
                        cmsParameter.Items["tsmiParameterAdd"].Enabled = true;
                        cmsParameter.Items["tsmiParameterEdit"].Enabled = false;
                        cmsParameter.Items["tsmiParameterDelete"].Enabled = false;
                    }
                    else
                    {
                        cmsParameter.Items["tsmiParameterAdd"].Enabled = false;
                        cmsParameter.Items["tsmiParameterEdit"].Enabled = true;
                        cmsParameter.Items["tsmiParameterDelete"].Enabled = true;
                    }

                    cmsParameter.Show(trvFields, trvFields.PointToClient(Cursor.Position));
                }
            }
        }

        private void txtQuery_KeyUp(object sender, KeyEventArgs e)
        {
            // Left and Right skip autocomplete; every other released key goes to clsIntelliSense
            // with the current DictionaryList.
            if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                clsIntelliSense.AutoCompleteTextBox(txtQuery, lstPopup, DictionaryList, e);
        }

        private void txtQuery_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// On each edit, runs the query to refresh the column names offered by autocomplete. Text
        /// from the first FROM onward is kept and prefixed with 'SELECT * ' so all columns come
        /// back: 'SELECT id FROM users WHERE x = 1' becomes 'SELECT * FROM users WHERE x = 1'.
        /// Placeholders are blanked through getNewParameterList. When no columns return,
        /// DictionaryList keeps its previous content.
        /// </summary>
        private void txtQuery_TextChanged(object sender, EventArgs e)
        {
            List<JALRABEXListItemString> objList = new List<JALRABEXListItemString>();
            objList = getNewParameterList();

            List<JALRABEXListItemString> objListMinQuery = new List<JALRABEXListItemString>();
            string sTemp = string.Empty;
            if (txtQuery.Text.ToUpper().Contains("FROM")) sTemp = "SELECT * " + txtQuery.Text.Substring(txtQuery.Text.ToUpper().IndexOf("FROM"));
            else sTemp = txtQuery.Text;
            objListMinQuery.Add(new JALRABEXListItemString(sTemp, sTemp));

            JALRABEXUtility.ReplaceCustomSqlValue(objListMinQuery, objList);
            DataSet ds = JALRABEXUtility.getCustomSqlDataset(objListMinQuery);
            if (ds.Tables.Count > 0 && ds.Tables[0].Columns.Count > 0)
            {
                // Resetting first drops columns from earlier text before the new ones are added;
                // it also queries the table names again.
                LoadDefaultDictonary();
                foreach (DataColumn dc in ds.Tables[0].Columns)
                    DictionaryList.Add(dc.ColumnName + " ");
            }
        }

        private void lstPopup_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Tab as an input key lets the popup list receive it instead of focus moving
            // on.
            if (e.KeyCode == Keys.Tab) e.IsInputKey = true;
        }
    }
}
