/*
 * Edits a multi-level chart of accounts: a tree of groups and accounts that is saved as an XML
 * fragment on an MLChart record through the form base's show, validate, move and insert or update
 * hooks. The hidden treeList holds one entry per selectable account; each entry's Tag counts how
 * many tree nodes use it, and its text shows where the account sits. ChartName and GroupName reach
 * that index through static fields set in FormInit, and every linked account node keeps a 1-based
 * iIndex into it. treeList2 is a filtered copy of the index, rebuilt by refreshList2, and
 * double-clicking one of its entries places that account in treeML. Before a record is shown, the
 * tree is cleared and the index rebuilt, so usage counts start from zero and the XML parse counts
 * each account once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI {
    public partial class frmMLChart_Copy : JALRABEXFormBase {
        /// <summary>
        /// Initiate the varialble
        /// </summary>
        private MLChart BOreg;
        /// <summary>
        /// While true, the ChartName.Code setter skips its call to refreshList2, so FormShow can
        /// load many accounts and refresh the filtered list only once at the end.
        /// </summary>
        public bool isLoading = false;

        #region Initialization

        /// <summary>
        /// The designer builds treeML with a single node named "tRoot". Every tree walk in this
        /// class stops at that name, so the node must never be renamed or removed.
        /// </summary>
        public frmMLChart_Copy() {
            InitializeComponent();
        }

        /// <summary>
        /// When Initialize the form, one time only
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e) {
            // Close is queued with BeginInvoke so that it runs after Load has finished, which is
            // when the form is able to close.
            if (!JALRABEXLicenseClient.LicenseData.isEnhancedVersion) {
                MessageBox.Show("This is Enhanced Version module.");
                BeginInvoke(new MethodInvoker(() => { Close(); }));
            }

            // The wait cursor covers FormInit, which creates the business object and sets up the
            // static links used by the property-grid classes.
            Cursor = Cursors.WaitCursor;
            FormInit();
            
            //Initialize Form Base 
            InitialiseFormBase("MLChart", "", FormReportTypeEnum.None, false, false, true, false, true, "");
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The business object created here is reused by FormShow, FormMoveToDataClass and the
        /// insert, update and delete overrides.
        /// </summary>
        private void FormInit() {
            BOreg = new MLChart(CurrentAccess.cnPublic);

            //Screen
            btnStandard.Initialise(JALRABEXScreenLayout.isSmallButton);

            // These static fields point the nested classes at this form's hidden account index.
            // Because they are static, they refer to whichever instance ran FormInit most
            // recently.
            ChartName.tv = treeList;
            GroupName.tv = treeList;

            // ChartName uses this reference to call refreshList2 and to read isLoading after each
            // change to an account code.
            ChartName.frm = this;
            DisplayString = "Multi-Level Chart";
            UpdateString = "";
        }
        #endregion

        #region FormBase
        //Load Grid List
        protected override void LoadTransationGridList() {
            // getSearchWhere receives the empty title and returns the custom WHERE text. An empty
            // result leaves the query unfiltered.
            string sTitle = "";

            //Search Criteria
            sTitle = getSearchWhere(sTitle);

            // A separate MLChart reader is used here, so BOreg, which holds the record being
            // edited, is not disturbed.
            MLChart itemMLChart = new MLChart(CurrentAccess.cnPublic);
            itemMLChart.OrderByFilter = MLChartDC.OrderByFilters.sMLChartCode;

            if (sTitle != "") {
                itemMLChart.WhereFilter = MLChartDC.WhereFilters.VALNOLIAWhereCustom;
                itemMLChart.VALNOLIAWhereCustom = sTitle;
            }
            // Open runs the query, and each Read call then moves to the next row until none are
            // left.
            itemMLChart.Open(false);

            //FormSearch Grid fill
            DataSet dsList = JALRABEXUtility.createDataSet(new string[] {
                    "Id", "Code", "Description"
                });

            while (itemMLChart.Read()) {
                // Each row copies the record's id, code and description into the three columns
                // declared just above.
                DataRow dr = dsList.Tables[0].Rows.Add();

                dr["Id"] = itemMLChart.iMLChart_id;
                dr["Code"] = itemMLChart.sMLChartCode;
                dr["Description"] = itemMLChart.sMLChartDescription;
            }

            // One width is given for each column of dsList, in column order: Id, Code,
            // Description.
            List<int> arCell = new List<int>();
            arCell.Add(0);
            arCell.Add(150);
            arCell.Add(0);

            FillGrdList(dsList, arCell);
        }

        // Show the Report
        protected override void ReportShow() {
            // Reports add nothing to the base behaviour here.
            base.ReportShow();
        }

        // to Be Implemented according to Sub Form
        protected override void FormClear() {
            // Clearing works like FormShow with no record: the tree is emptied, the index is
            // reloaded with every count at zero, and the filtered list is rebuilt from that fresh
            // index.
            txtCode.Text = "";
            txtDesc.Text = "";

            treeML.Nodes["tRoot"].Nodes.Clear();
            LoadNewChartList();
            treeML.ExpandAll();
            refreshList2();

            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Only the Normal case loads data. The Log and Import cases show a message and return
        /// false, and the UI is left untouched.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType) {
            switch (FormShowType) {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }

            // isLoading is set before any account code is assigned, so building the tree from XML
            // does not rebuild treeList2 once per account.
            isLoading = true;
            
            txtCode.Text = BOreg.sMLChartCode;
            txtDesc.Text = BOreg.sMLChartDescription;

            // The order here matters. The tree is cleared and the index reloaded, resetting all
            // usage counts, before ConvertXMLtoTreeNode marks each saved account as used. Skipping
            // the reload would leave counts from the previous record, and those accounts would be
            // rejected as already used.
            treeML.Nodes["tRoot"].Nodes.Clear();
            LoadNewChartList();
            ConvertXMLtoTreeNode(BOreg.sMLChartXml);

            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            treeML.ExpandAll();
            // The grid is cleared because any object shown there belonged to nodes that have just
            // been removed.
            propertyGrid1.SelectedObject = null;

            // The filtered list is refreshed once here, while isLoading is still true, so it shows
            // every path set during loading.
            refreshList2();


            isLoading = false;

            return true;
        }

        // Form Validation
        protected override bool FormValidate() {
            // Both header fields are mandatory. The tree check runs only after they are filled in.
            if (txtCode.Text == "" || txtDesc.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");
            else if (ContainDuplicateCode())
                return false;
            else
                return true;
        }
        /// <summary>
        /// Group codes and account codes are gathered into one list, so a group whose code equals
        /// an account code also counts as a duplicate. Example: codes "A", "1000", "A" stop at the
        /// third item and report "A". Only the first duplicate found is reported.
        /// </summary>
        private bool ContainDuplicateCode() {
            List<string> lstcode = new List<string>();
            List<string> lstduplicatecode = new List<string>();

            // The walk starts below tRoot, so the root's own text is never collected.
            getTreeViewCodeList(treeML.Nodes["tRoot"], lstcode);

            foreach (string s in lstcode) {
                if (lstduplicatecode.Contains(s)) {
                    JALRABEXMessageBox.Show("Duplicate Code: " + s + Environment.NewLine
                        + "Please make sure that there is no duplicate code");
                    return true;
                }
                lstduplicatecode.Add(s);
            }

            return false;
        }

        /// <summary>
        /// Recursion goes only into group nodes. An account node adds just its own code. Nodes
        /// whose Tag is neither type, such as account nodes that were never linked to the index,
        /// add nothing.
        /// </summary>
        private void getTreeViewCodeList(TreeNode tNode, List<string> lstCode) {
            foreach (TreeNode tr in tNode.Nodes) {
                if (tr.Tag is GroupName) {
                    lstCode.Add(((GroupName)tr.Tag).Code);
                    getTreeViewCodeList(tr, lstCode);
                }
                else if (tr.Tag is ChartName) {
                    lstCode.Add(((ChartName)tr.Tag).Code.Value);
                }
            }
        }

        // Form Data Class Field
        protected override void FormMoveToDataClass() {
            // Insert stamps are set only while adding, so an edit keeps the original creator and
            // time.
            if (FormState == FormStateEnum.Adding) {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            BOreg.sMLChartCode = txtCode.Text;
            BOreg.sMLChartDescription = txtDesc.Text;
            // The whole tree is rebuilt into XML from tRoot's children each time. See
            // ConvertTreeNodetoXML for the format.
            BOreg.sMLChartXml = ConvertTreeNodetoXML(treeML.Nodes["tRoot"], "");
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        // Form Button New Clicked
        protected override void ItemNew() {
            // Code is editable for new and copied records only. ItemEdit turns it off again, so
            // the key of a saved record stays fixed.
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        // Form Button Copy Clicked
        protected override void ItemCopy() {
            // A copy keeps the tree and fields but clears the audit display, because the new
            // record has no history yet.
            base.ItemCopy();
            txtCode.Enabled = true;

            //Set Audit Info
            ucAuditInfo.fillInfo("", "", "", "");

            txtCode.Focus();
        }

        // Form Button Edit Clicked
        protected override void ItemEdit() {
            base.ItemEdit();

            // The code is locked during edits because it identifies the record.
            txtCode.Enabled = false;
            txtDesc.Focus();
        }

        // Form Button Delete Clicked
        protected override void ItemDelete() {
            try {
                // The database token is taken only after the user confirms, and it is released on
                // both the success and the exception path.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete")) {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BOreg.DeleteByPK(CurrentId);
                    JALRABEXDataBaseToken.releaseDataBaseToken();

                    // base.ItemDelete runs only after DeleteByPK returns without throwing.
                    base.ItemDelete();
                }
            }
            catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        // Database Process Insert
        protected override bool ItemInsert() {
            // If Insert throws, the token is released in the catch block and false is returned, so
            // the caller knows nothing was saved.
            try {
                JALRABEXDataBaseToken.getDataBaseToken();
                // A new record always starts with concurrency id 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                JALRABEXDataBaseToken.releaseDataBaseToken();

                // LastId takes the id that Insert set on BOreg, so the base form can go back to
                // the new record.
                LastId = BOreg.iMLChart_id;
                return true;
            } catch (Exception it) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(it.Message, "ItemInsert()");
                return false;
            }
        }

        // Database Process Update
        protected override bool ItemUpdate() {
            try {
                JALRABEXDataBaseToken.getDataBaseToken();

                // The stored row is read inside the token and compared with the edited object.
                // UpdateByPK runs only when compareDCObjSame finds a difference. The method still
                // returns true and sets LastId when nothing changed.
                MLChart itemCheck = new MLChart(CurrentAccess.cnPublic);
                itemCheck.LoadByPK(BOreg.iMLChart_id);

                if (!JALRABEXUtility.compareDCObjSame(itemCheck, BOreg)) BOreg.UpdateByPK(BOreg.iMLChart_id);

                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BOreg.iMLChart_id;
                return true;
            } catch (Exception ex) {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }
        #endregion

        #region ConvertXML

        /// <summary>
        /// Convert xml to Treeview
        /// 
        /// </summary>
        /// <param name="sText"></param>
        private void ConvertXMLtoTreeNode(string sText) {
            // The saved text is a fragment with no single root element, so it is wrapped in an XML
            // element before parsing. Malformed text makes LoadXml throw out of FormShow.
            string XmlText = "<XML>" + sText + "</XML>";
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(XmlText);

            //Recursively read the node
            loadXmlTreeNode(xdoc.ChildNodes[0], treeML.Nodes["tRoot"], "/");
        }

        /// <summary>
        /// Load the Tree Node from XML
        /// 
        /// </summary>
        /// <param name="xNode"></param>
        /// <param name="tNode"></param>
        private void loadXmlTreeNode(XmlNode xNode, TreeNode tNode, string sCodePath) {
            foreach (XmlNode x in xNode.ChildNodes) {
                string newCodePath = sCodePath;
                switch (x.Name) {
                    case "Group":
                        // The node is added before GroupName is created because the constructor
                        // writes the node text. The Tag is assigned only after the attributes are
                        // read.
                        TreeNode tn = tNode.Nodes.Add("");
                        GroupName gn = new GroupName(tn);

                        foreach (XmlAttribute xa in x.Attributes) {
                            switch (xa.Name) {
                                case "Code":
                                    gn.Code = xa.Value;
                                    break;
                                case "Description":
                                    gn.Description = xa.Value;
                                    break;
                                case "Category":
                                    // The category attribute holds the category code.
                                    // setCategoryCode also looks up its display text in
                                    // CurrentAccess.CategoryList.
                                    gn.setCategoryCode(xa.Value);
                                    break;
                            }
                        }
                        tn.Tag = gn;
                        // The group is recursed into after its Tag is set, so any ChartName under
                        // it can walk up and read this group's code when it builds its path.
                        loadXmlTreeNode(x, tn, newCodePath + "/" + gn.Code);
                        break;
                    case "Chart":
                        // An account is loaded only when getChartCategory returns a non-empty
                        // string for its code. Any other code is dropped from the tree.
                        if (JALRABEXUtility.getChartCategory(x.Attributes["Code"].Value) != string.Empty) {
                            TreeNode tn2 = tNode.Nodes.Add("");
                            ChartName cn = new ChartName(tn2);

                            string code = x.Attributes["Code"].Value;
                            // Assigning Code goes through the ChartName setter, which raises the
                            // index count and sets iIndex. The loop below then rewrites the entry
                            // text with the collapsed path.
                            cn.Code = new JALRABEXListItemString(code, code + " - " + JALRABEXUtility.getChartDescription(code));

                            // The Tag is set only when the code is found in the index. An
                            // unmatched node stays in the tree without a Tag, so it is not saved
                            // and is not checked for duplicates.
                            foreach (TreeNode tr in treeList.Nodes) {
                                if (tr.Tag.ToString() == cn.Code.Value) {
                                    tr.Text = cn.Code + ": " + newCodePath.Replace("//", "/");
                                    cn.iIndex = tr.Index + 1;
                                    tn2.Tag = cn;
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Convert the tree node from the tree view
        /// to xml string
        /// 
        /// </summary>
        /// <param name="tRoot"></param>
        /// <returns></returns>
        private string ConvertTreeNodetoXML(TreeNode tRoot, string sText) {
            // Output format: a group becomes <Group Category="10" Code="A" Description="Assets">
            // wrapping its children and then </Group>, and an account becomes <Chart Code="1000"
            // />. Only the account code is stored; its description is looked up again on load.
            string XmlText = sText;
            foreach (TreeNode tr in tRoot.Nodes) {
                if (tr.Tag is GroupName) {
                    GroupName gn = (GroupName)tr.Tag;
                    XmlText += "<Group Category=\"" + JALRABEXUtility.convertStringtoXML(gn.getCategoryCode()) + "\" Code=\"" + JALRABEXUtility.convertStringtoXML(gn.Code) + "\" Description=\"" + JALRABEXUtility.convertStringtoXML(gn.Description) + "\">";
                    // The running string is passed down so that child elements are written between
                    // the group's open and close tags, in the order the nodes appear in the tree.
                    XmlText = ConvertTreeNodetoXML(tr, XmlText);
                    XmlText += "</Group>";
                }
                else if (tr.Tag is ChartName) {
                    XmlText += "<Chart Code=\"" + JALRABEXUtility.convertStringtoXML(((ChartName)tr.Tag).Code.Value) + "\" />";
                }
            }
            return XmlText;
        }

        #endregion

        #region TreeView
        /// <summary>
        /// Tree Node Mouse Click
        /// To view the section when right click for selected node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeML_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            // Any mouse button selects the node and shows its Tag in the property grid, so edits
            // there go straight through the GroupName or ChartName setters.
            treeML.SelectedNode = e.Node;
            propertyGrid1.SelectedObject = e.Node.Tag;

            if (e.Button == MouseButtons.Right) {
                // The root has no parent, so the same-level inserts are hidden for it, and it
                // cannot be removed.
                if (e.Node.Name == "tRoot") {
                    mAddGroup.Visible = true;
                    mInsGroup.Visible = false;
                    mAddChart.Visible = true;
                    mInsChart.Visible = false;
                    mRemove.Visible = false;
                }
                else {
                    if (e.Node.Tag is GroupName) {
                        mAddGroup.Visible = true;
                        mInsGroup.Visible = true;
                        mAddChart.Visible = true;
                        mInsChart.Visible = true;
                        mRemove.Visible = true;
                    }
                    else if (e.Node.Tag is ChartName) {
                        // An account cannot hold children, so only the same-level inserts and
                        // Remove are offered.
                        mAddGroup.Visible = false;
                        mInsGroup.Visible = true;
                        mAddChart.Visible = false;
                        mInsChart.Visible = true;
                        mRemove.Visible = true;
                    }
                    else
                        return;
                }
                cmsCtrl.Show(treeML, e.Location);
            }
        }

        private void mAddGroup_Click(object sender, EventArgs e) {
            TreeNode trSelectedNode = treeML.SelectedNode;

            // The new group is appended as the last child of the selected node. It shows "[]New
            // Group" until a code is typed in the grid.
            TreeNode tn1 = trSelectedNode.Nodes.Add("");
            GroupName gn1 = new GroupName(tn1);
            tn1.Tag = gn1;

            propertyGrid1.SelectedObject = tn1.Tag;
        }

        private void mInsGroup_Click(object sender, EventArgs e) {
            TreeNode trSelectedNode = treeML.SelectedNode;
            TreeNode trParentNode = trSelectedNode.Parent;
            int iSelectedNodeIndex = trSelectedNode.Index;

            // Inserting at the selected node's own index puts the new group just above it.
            // Example: selecting the node at index 2 places the new one at 2 and moves the
            // selected node to 3.
            TreeNode tn1 = trParentNode.Nodes.Insert(iSelectedNodeIndex, "");
            GroupName gn1 = new GroupName(tn1);
            tn1.Tag = gn1;

            propertyGrid1.SelectedObject = tn1.Tag;
        }

        private void mAddChart_Click(object sender, EventArgs e) {
            TreeNode trSelectedNode = treeML.SelectedNode;

            // ChartName's constructor replaces this text with "New Account". The node stays
            // unlinked, with iIndex 0, until a code is picked in the grid.
            TreeNode tn1 = trSelectedNode.Nodes.Add("New Chart");
            ChartName cn = new ChartName(tn1);
            tn1.Tag = cn;

            propertyGrid1.SelectedObject = tn1.Tag;
        }

        private void mInsChart_Click(object sender, EventArgs e) {
            TreeNode trSelectedNode = treeML.SelectedNode;
            TreeNode trParentNode = trSelectedNode.Parent;
            int iSelectedNodeIndex = trSelectedNode.Index;

            // Same-level insert works as in mInsGroup_Click, placing the new account just before
            // the selected node.
            TreeNode tn1 = trParentNode.Nodes.Insert(iSelectedNodeIndex, "New Chart");
            ChartName cn = new ChartName(tn1);
            tn1.Tag = cn;

            propertyGrid1.SelectedObject = tn1.Tag;
        }

        private void mRemove_Click(object sender, EventArgs e) {
            if (treeML.SelectedNode == null) return;

            if (JALRABEXMessageBox.MsgboxYesNo("Are you sure you want to remove this")) {
                // RemoveNodes frees every account in the removed subtree, so those accounts can be
                // placed again.
                RemoveNodes(treeML.SelectedNode);
                propertyGrid1.SelectedObject = null;
            }

            // The filtered list is rebuilt even when the user answers No.
            refreshList2();
        }

        /// <summary>
        /// Children are removed last-first through recursion, so every descendant account is
        /// handled before its parent goes. Each linked account lowers its index count by one and
        /// resets its entry text to "code: N/A ".
        /// </summary>
        private void RemoveNodes(TreeNode tr) {
            while (tr.LastNode != null) RemoveNodes(tr.LastNode);

            if (tr.LastNode == null) {
                if (tr.Tag is ChartName) {
                    ChartName cn = (ChartName)tr.Tag;
                    if (cn.iIndex > 0) {
                        TreeNode trOrig = treeList.Nodes[cn.iIndex - 1];
                        ((JALRABEXListItem)trOrig.Tag).Value--;
                        trOrig.Text = cn.Code + ": N/A ";
                    }
                }
                tr.Remove();
            }
        }
        #endregion

        #region TreeViewAssignment
        /// <summary>
        /// Single quotes are doubled so the company code can sit inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the hidden index with one entry per account, ordered by code. Accounts in category
        /// 70 are left out, as are accounts marked inactive in this company's jalrabexCheque row.
        /// Accounts with no such row are kept. Each entry starts with count 0 and text "code -
        /// description: N/A".
        /// </summary>
        private void LoadNewChartList() {
            treeList.Nodes.Clear();
            // Path and Status are returned as constants. The loop below reads only Code and
            // Description.
            string sql = "SELECT jalrabexChart.sChartCode AS Code, sChartDescription AS Description, '' AS Path, 0 AS Status FROM jalrabexChart ";
            sql += "LEFT OUTER JOIN ( ";
            sql += "SELECT sChartCode, sDescription, isInactive FROM jalrabexCheque WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' ";
            sql += ")a ON a.sChartCode = jalrabexChart.sChartCode ";
            sql += "WHERE ISNULL(a.isInactive, 0) = 0 AND jalrabexChart.sCategoryCode <> '70' ";
            sql += "ORDER BY jalrabexChart.sChartCode ";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);

            foreach (DataRow vDr in dt.Rows) {
                TreeNode tn = new TreeNode(vDr["Code"] + " - " + vDr["Description"] + ": N/A");
                // The Tag's Text holds the account code, which the double-click handlers read
                // back. Its Value is the usage count that the ChartName setter and RemoveNodes
                // raise and lower.
                tn.Tag = new JALRABEXListItem(0, vDr["Code"].ToString());

                treeList.Nodes.Add(tn);
            }
        }

        private void treeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            TreeNode tn = e.Node;

            // A non-zero count means some tree node already uses this account, so it cannot be
            // placed a second time.
            int iUsed = ((JALRABEXListItem)tn.Tag).Value;
            if (iUsed != 0) {
                JALRABEXMessageBox.Show("Account Code has already been use");
                return;
            }

            if (treeML.SelectedNode == null) return;

            bool isGroup = false;
            TreeNode tSel = treeML.SelectedNode;
            // If the selection is the root or a group, the account is appended inside it. If the
            // selection is an account, the new one is inserted just before it in the same parent.
            // Any other Tag aborts.
            if (tSel.Name == "tRoot")
                isGroup = true;
            else {
                if (tSel.Tag is GroupName)
                    isGroup = true;
                else if (tSel.Tag is ChartName)
                    isGroup = false;
                else
                    return;
            }

            TreeNode newnode;
            if (isGroup)
                newnode = tSel.Nodes.Add("");
            else
                newnode = tSel.Parent.Nodes.Insert(tSel.Index, "");

            ChartName cn = new ChartName(newnode);
            string code = ((JALRABEXListItem)tn.Tag).Text;
            // Assigning Code runs the ChartName setter, which raises the count from 0 to 1 and
            // links the entry. The lines below then set the path text and index again.
            cn.Code = new JALRABEXListItemString(code, code + " - " + JALRABEXUtility.getChartDescription(code));

            TreeNode trNewNodeParent = newnode.Parent;
            string Path = "";
            // The path is built from the group codes between the new node and the root. Example:
            // under group B inside group A it becomes "/A/B", and directly under the root it stays
            // "/".
            while (trNewNodeParent.Name != "tRoot") {
                Path = "/" + ((GroupName)trNewNodeParent.Tag).Code + Path;
                trNewNodeParent = trNewNodeParent.Parent;
            }
            if (Path == "") Path = "/";

            tn.Text = cn.Code + ": " + Path;
            cn.iIndex = tn.Index + 1;
            newnode.Tag = cn;
        }

        private void treeList2_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            // Each treeList2 node's Tag is the matching node in the hidden index, set by
            // refreshList2. The count check and the account code are read from there.
            TreeNode tn = (TreeNode)e.Node.Tag;

            int iUsed = ((JALRABEXListItem)tn.Tag).Value;
            if (iUsed != 0) {
                JALRABEXMessageBox.Show("Account Code has already been use");
                return;
            }

            if (treeML.SelectedNode == null) return;

            bool isGroup = false;
            TreeNode tSel = treeML.SelectedNode;
            if (tSel.Name == "tRoot")
                isGroup = true;
            else {
                if (tSel.Tag is GroupName)
                    isGroup = true;
                else if (tSel.Tag is ChartName)
                    isGroup = false;
                else
                    return;
            }

            // Placement follows the same rule as the hidden-list handler: inside a root or group,
            // or just before a selected account.
            TreeNode newnode;
            if (isGroup)
                newnode = tSel.Nodes.Add("");
            else
                newnode = tSel.Parent.Nodes.Insert(tSel.Index, "");

            ChartName cn = new ChartName(newnode);
            string code = ((JALRABEXListItem)tn.Tag).Text;
            // Here the path text and the list refresh come only from the ChartName setter, since
            // isLoading is false outside FormShow.
            cn.Code = new JALRABEXListItemString(code, code + " - " + JALRABEXUtility.getChartDescription(code));

            cn.iIndex = tn.Index + 1;
            newnode.Tag = cn;
        }

        /// <summary>
        /// The drop-down shown for GroupName.Category offers an empty choice plus every category
        /// text except category code "70". Because the values are exclusive, the user cannot type a
        /// different value.
        /// </summary>
        public class ChartCategoryConverter : StringConverter {
            //True if a list of standard values can be picked from and the user can type a custom value. 
            //False if the value must be selected from list and the user cannot provide a custom value.
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
                return true;
            }

            //Override the StandardValuesSupported property to specify that the collection of items in the 
            //drop-down list may be picked from a list ("auto-complete" feature).
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
                return true;
            }

            //Override the GetStandardValues method to supply a TypeConverter with a list of 
            //standard values.
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
                List<string> lstCategory = new List<string>();
                lstCategory.Add("");
                foreach (JALRABEXListItemString o in CurrentAccess.CategoryList)
                    if (o.Value != "70") lstCategory.Add(o.Text);
                return new TypeConverter.StandardValuesCollection(lstCategory);
            }
        }

        /// <summary>
        /// A GroupName is the Tag of a group node and the object shown in the property grid. It
        /// keeps both the category code, which is saved to XML, and the category text, which is
        /// shown.
        /// </summary>
        public class GroupName {
            /// <summary>
            /// This is the hidden account index, used by the Code setter to rewrite the paths of
            /// the accounts inside this group.
            /// </summary>
            public static TreeView tv;
            private TreeNode tNode;
            private string categorycode = "";
            private string category = "";
            private string code = "";
            private string description = "";

            public string getCategoryCode() {
                return categorycode;
            }

            /// <summary>
            /// The text lookup has no break, so if several entries share the code, the last match
            /// wins. An unknown code leaves the earlier text in place.
            /// </summary>
            public void setCategoryCode(string sCode) {
                categorycode = sCode;
                foreach (JALRABEXListItemString o in CurrentAccess.CategoryList)
                    if (o.Value == sCode) category = o.Text;
            }

            [TypeConverter(typeof(ChartCategoryConverter))]
            [ReadOnly(true)]
            public string Category {
                get {
                    // The ReadOnly flag is changed through reflection on the attribute taken from
                    // the type's property descriptor, so it applies to the property itself and not
                    // to one instance. It is set each time the grid reads the property: editable
                    // for a group directly under the root, read-only for any deeper group.
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(GetType())["Category"];
                    ReadOnlyAttribute attr = (ReadOnlyAttribute)pd.Attributes[typeof(ReadOnlyAttribute)];

                    // ＝>為了能修改ReadOnly的Tag，這邊必需加那行代碼(按規範命名)
                    FieldInfo fld = attr.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
                    fld.SetValue(attr, !(tNode.Parent.Name == "tRoot"));

                    // A nested group shows the category of its top-level ancestor group, so all
                    // groups under one top-level group display the same category.
                    TreeNode TrNodeRoot = tNode;
                    while (TrNodeRoot.Parent.Name != "tRoot") TrNodeRoot = TrNodeRoot.Parent;

                    return ((GroupName)TrNodeRoot.Tag).category;

                }
                set {
                    // The code is looked up from the display text. Choosing the empty entry, or
                    // any text not in CategoryList, leaves the category code empty.
                    category = value;
                    categorycode = "";
                    foreach (JALRABEXListItemString o in CurrentAccess.CategoryList) {
                        if (o.Text == category) {
                            categorycode = o.Value;
                            break;
                        }
                    }
                }
            }
            public string Code {
                get { return code; }
                set {
                    string origCode = code;
                    // The value is trimmed before comparing, so adding only spaces counts as no
                    // change and nothing is rewritten.
                    code = value.Trim();
                    if (origCode != code) {
                        string prefix = "";
                        tNode.Text = "[]" + code + " - " + description;

                        // The prefix holds the ancestor group codes from the top down, each
                        // followed by "/". Example: for group C inside A and then B, the prefix is
                        // "A/B/", the old path is "/A/B/C", and the new path is "/A/B/" plus the
                        // new code.
                        TreeNode TrNodeRoot = tNode.Parent;
                        while (TrNodeRoot.Name != "tRoot") {
                            prefix = ((GroupName)TrNodeRoot.Tag).Code + "/" + prefix;
                            TrNodeRoot = TrNodeRoot.Parent;
                        }

                        string origPath = "/" + prefix + origCode;
                        string newPath = "/" + prefix + code;

                        // Every account anywhere below this group has its index entry text
                        // updated, replacing the old path with the new one. Unlinked accounts,
                        // with iIndex 0, are skipped.
                        List<ChartName> lstChartName = getListChartName(tNode);
                        foreach (ChartName cn in lstChartName) {
                            if (cn.iIndex <= 0) continue;
                            TreeNode trOrig = tv.Nodes[cn.iIndex - 1];
                            int iStart = trOrig.Text.IndexOf(origPath);
                            trOrig.Text = trOrig.Text.Substring(0, iStart - 1) + newPath + trOrig.Text.Substring(iStart + origPath.Length);
                        }
                    }
                }
            }

            private List<ChartName> getListChartName(TreeNode tNode) {
                List<ChartName> lstChartName = new List<ChartName>();

                getListChartNameChild(lstChartName, tNode);

                return lstChartName;
            }

            /// <summary>
            /// The walk recurses through nested groups and collects only ChartName tags, in tree
            /// order.
            /// </summary>
            private void getListChartNameChild(List<ChartName> lstChart, TreeNode tNode) {
                foreach (TreeNode tr in tNode.Nodes) {
                    if (tr.Tag is GroupName)
                        getListChartNameChild(lstChart, tr);
                    else if (tr.Tag is ChartName)
                        lstChart.Add((ChartName)tr.Tag);
                }
            }

            public string Description {
                get { return description; }
                set {
                    description = value.Trim();
                    // The node text always shows "[]" followed by the code and the description, so
                    // both setters rebuild it in full.
                    tNode.Text = "[]" + code + " - " + description;
                }
            }

            /// <summary>
            /// The constructor only sets the placeholder text. The caller must assign the new
            /// object to the node's Tag itself.
            /// </summary>
            public GroupName(TreeNode tNode) {
                this.tNode = tNode;
                tNode.Text = "[]New Group";
            }
        }

        /// <summary>
        /// A ChartName is the Tag of an account node. Its Code links the node to one entry in the
        /// hidden index through iIndex, where 0 means no link and n means index entry n-1.
        /// </summary>
        public class ChartName {
            private TreeNode tNode;
            /// <summary>
            /// This is the hidden account index, shared by all instances. Its entry counts must
            /// stay in step with the linked nodes in treeML.
            /// </summary>
            public static TreeView tv;
            /// <summary>
            /// This form is used to read isLoading and to call refreshList2 after a code change.
            /// </summary>
            public static frmMLChart_Copy frm;

            private JALRABEXListItemString code;
            [TypeConverter(typeof(ChartCodeList))]
            public JALRABEXListItemString Code {
                get { return code; }
                set {
                    // A missing previous code is replaced by an empty placeholder, so it can be
                    // shown in the freed entry's text without a null.
                    JALRABEXListItemString codeOrig = new JALRABEXListItemString("", "");
                    if (code != null) codeOrig = code;
                    code = value;
                    if (codeOrig != code) {
                        // The old link is released first: its count goes down and its text resets
                        // to "code: N/A ". This happens even when the new code is then rejected.
                        if (iIndex > 0) {
                            TreeNode trOrig = tv.Nodes[iIndex - 1];
                            ((JALRABEXListItem)trOrig.Tag).Value--;
                            trOrig.Text = codeOrig + ": N/A ";
                        }
                        if (code.Value == "")
                            iIndex = 0;
                        else {
                            // The loop does not break, so every index entry whose Tag string
                            // equals the code is checked.
                            foreach (TreeNode tr in tv.Nodes) {
                                if (tr.Tag.ToString() == code.Value) {
                                    int iUsed = ((JALRABEXListItem)tr.Tag).Value + 1;
                                    // The next count is worked out first. If the entry is already
                                    // at 1, it would become 2, so the stored count is left as it
                                    // was, this node's code is cleared, and the user is warned.
                                    if (iUsed > 1) {
                                        ((JALRABEXListItem)tr.Tag).Value = iUsed - 1;
                                        code = new JALRABEXListItemString("", "");
                                        iIndex = 0;
                                        JALRABEXMessageBox.Show("Account Code has already been use");
                                    }
                                    else {
                                        ((JALRABEXListItem)tr.Tag).Value++;

                                        // The path comes from the codes of the enclosing groups,
                                        // so the parent group's Tag must already be set before an
                                        // account's Code is assigned below it.
                                        TreeNode trNewNodeParent = this.tNode.Parent;
                                        string Path = "";
                                        while (trNewNodeParent.Name != "tRoot") {
                                            Path = "/" + ((GroupName)trNewNodeParent.Tag).Code + Path;
                                            trNewNodeParent = trNewNodeParent.Parent;
                                        }
                                        if (Path == "") Path = "/";
                                        tr.Text = code.Value + " - " + JALRABEXUtility.getChartDescription(code.Value) + ": " + Path;
                                        iIndex = tr.Index + 1;
                                    }
                                }
                            }
                        }

                        // add to update its program treenode text property
                        try {
                            // The node text comes from the chart buffer row. Any exception,
                            // including the empty code left by a rejected pick, falls back to "New
                            // Account".
                            DataRow dr = CurrentAccess.buffer.bfChart.getRowByPK(code.Value);
                            tNode.Text = dr["sChartCode"] + ": " + dr["sChartDescription"];
                        }
                        catch {
                            tNode.Text = "New Account";
                        }
                        if (!frm.isLoading)
                            frm.refreshList2();
                    }
                }
            }

            /// <summary>
            /// This is the 1-based position in the hidden index. It is 0 while the node is not
            /// linked to any entry.
            /// </summary>
            public int iIndex = 0;

            public ChartName(TreeNode tNode) {
                this.tNode = tNode;
                tNode.Text = "New Account";
            }
        }

        /// <summary>
        /// The drop-down for ChartName.Code runs the same account query as LoadNewChartList each
        /// time the list opens. Because it is exclusive, only listed accounts can be chosen.
        /// </summary>
        public class ChartCodeList : ListItemConverter {
            //True if a list of standard values can be picked from and the user can type a custom value.
            //False if the value must be selected from list and the user cannot provide a custom value.
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
                return true;
            }

            //Override the StandardValuesSupported property to specify that the collection of items in the drop-down list may be picked from a list ("auto-complete" feature).
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
                return true;
            }

            //Override the GetStandardValues method to supply a TypeConverter with a list of 
            //standard values.
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
                string sql = "SELECT jalrabexChart.sChartCode, jalrabexChart.sChartDescription FROM jalrabexChart ";
                sql += "LEFT OUTER JOIN ( ";
                sql += "SELECT sChartCode, sDescription, isInactive FROM jalrabexCheque WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' ";
                sql += ")a ON a.sChartCode = jalrabexChart.sChartCode ";
                // This WHERE clause has no trailing space before the ORDER BY that is appended
                // next.
                sql += "WHERE ISNULL(a.isInactive, 0) = 0 AND jalrabexChart.sCategoryCode <> '70'";
                sql += "ORDER BY jalrabexChart.sChartCode ";
                DataTable dt = JALRABEXUtility.getDataTable(sql, false);

                List<JALRABEXListItemString> lstCode = new List<JALRABEXListItemString>();
                foreach (DataRow dr in dt.Rows)
                    lstCode.Add(new JALRABEXListItemString($@"{dr["sChartCode"]}", $@"{dr["sChartCode"]} - {dr["sChartDescription"]}"));
                return new TypeConverter.StandardValuesCollection(lstCode);
            }
        }

        public class ListItemConverter : TypeConverter {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
                if (sourceType == typeof(string)) return true;
                return base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
                if (value is string) {
                    // Text from the grid is split at the first "-", and the part before it becomes
                    // the code. Example: "1000 - Cash" gives value "1000" and keeps the whole
                    // string as its text.
                    string[] st = ((string)value).Split('-');
                    return new JALRABEXListItemString(st[0].Trim(), value.ToString());
                }
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
                // A null account shows as empty. Otherwise the display is rebuilt as code plus " -
                // " plus the current description, looked up by code.
                if (value == null) return "";
                string s = ((JALRABEXListItemString)value).Value;
                if (destinationType == typeof(string))
                    return s + " - " + JALRABEXUtility.getChartDescription(s);
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        #endregion

        /// <summary>
        /// Any current tree is replaced by a standard one-level layout. Each category except "70"
        /// becomes a top-level group coded "Group" plus the category value and named after the
        /// category text, holding that category's active accounts. Example: category "10" gives
        /// group "Group10", and its accounts' entries read "…: /Group10".
        /// </summary>
        private void btnStandard_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            // The index is reloaded first, so every count is 0 and each account can be linked
            // once.
            LoadNewChartList();
            treeML.Nodes["tRoot"].Nodes.Clear();
            TreeNode trRoot = treeML.Nodes["tRoot"];

            foreach (JALRABEXListItemString o in CurrentAccess.CategoryList) {
                if (o.Value == "70") continue;
                TreeNode tn = trRoot.Nodes.Add("");
                GroupName gn = new GroupName(tn);
                gn.setCategoryCode(o.Value);
                gn.Code = "Group" + o.Value;
                gn.Description = o.Text;
                // The group's Tag is set before any account is added under it, because each
                // ChartName setter walks up to this group to read its code.
                tn.Tag = gn;
                DataTable dt = JALRABEXUtility.getActiveChartDataTable(o.Value);
                foreach (DataRow dr in dt.Rows) {
                    TreeNode tn2 = tn.Nodes.Add("");
                    ChartName cn = new ChartName(tn2);

                    string sChartCode = $@"{dr["sChartCode"]}";
                    cn.Code = new JALRABEXListItemString(sChartCode, sChartCode + " - " + dr["sChartDescription"]);

                    foreach (TreeNode tr in treeList.Nodes) {
                        if (tr.Tag.ToString() == cn.Code.Value) {
                            // The entry text is overwritten with the fixed one-level path.
                            // Accounts that are not found in the index stay in the tree without a
                            // Tag.
                            tr.Text = cn.Code + ": /" + gn.Code;
                            cn.iIndex = tr.Index + 1;
                            tn2.Tag = cn;
                            break;
                        }
                    }
                }
            }
            treeML.ExpandAll();
            refreshList2();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// This builds a layout with no groups. Every active account is placed directly under the
        /// root, ordered first by category list order and then by the rows each category returns.
        /// </summary>
        private void btnStandardZeroLevel_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            LoadNewChartList();
            treeML.Nodes["tRoot"].Nodes.Clear();
            TreeNode trRoot = treeML.Nodes["tRoot"];

            foreach (JALRABEXListItemString o in CurrentAccess.CategoryList) {
                if (o.Value == "70") continue;
                // tn is just the root here, so every account is added as a direct child of tRoot.
                TreeNode tn = trRoot;
                DataTable dt = JALRABEXUtility.getActiveChartDataTable(o.Value);
                foreach (DataRow dr in dt.Rows) {
                    TreeNode tn2 = tn.Nodes.Add("");
                    ChartName cn = new ChartName(tn2);

                    string sChartCode = $@"{dr["sChartCode"]}";
                    cn.Code = new JALRABEXListItemString(sChartCode, sChartCode + " - " + dr["sChartDescription"]);
                    foreach (TreeNode tr in treeList.Nodes) {
                        if (tr.Tag.ToString() == cn.Code.Value) {
                            // An account directly under the root always gets the path "/".
                            tr.Text = cn.Code + ": /";
                            cn.iIndex = tr.Index + 1;
                            tn2.Tag = cn;
                            break;
                        }
                    }
                }
            }
            treeML.ExpandAll();
            refreshList2();
            Cursor = Cursors.Default;
        }

        private void txtCodeSearch_KeyDown(object sender, KeyEventArgs e) {
            // The flag is reset on every key, so only a key press that follows Return triggers a
            // refresh.
            txtCodeSearch.Tag = false;
            if (e.KeyCode == Keys.Return)
                txtCodeSearch.Tag = true;
        }

        private void txtCodeSearch_KeyPress(object sender, KeyPressEventArgs e) {
            if (!JALRABEXConvert.ToBoolean(txtCodeSearch.Tag)) return;
            else refreshList2();
        }

        /// <summary>
        /// Leaving the box also refreshes, so the filter takes effect without pressing Return.
        /// </summary>
        private void txtCodeSearch_Validated(object sender, EventArgs e) {
            refreshList2();
        }

        public void refreshList2() {
            treeList2.Nodes.Clear();
            // The box is trimmed in place, so spaces alone count as an empty filter and every
            // entry is listed.
            txtCodeSearch.Text = txtCodeSearch.Text.Trim();
            int index;
            if (txtCodeSearch.Text == "") {
                foreach (TreeNode tn in treeList.Nodes) {
                    index = treeList2.Nodes.Add(new TreeNode(tn.Text));
                    treeList2.Nodes[index].Tag = tn;
                }
            }
            else {
                // The match is a case-insensitive substring test on the entry text, which holds
                // the code, the description and the path. Example: "CASH" matches "1000 - Cash:
                // /Group10", and "/GROUP10" would too.
                string tCodeSearch = txtCodeSearch.Text.ToUpper();
                foreach (TreeNode tn in treeList.Nodes) {
                    if (tn.Text.ToUpper().Contains(tCodeSearch)) {
                        index = treeList2.Nodes.Add(new TreeNode(tn.Text));
                        treeList2.Nodes[index].Tag = tn;
                    }
                }
            }
        }

        private void btnUp_Click(object sender, EventArgs e) {
            System.Windows.Forms.TreeNode selectedNode = treeML.SelectedNode;
            // A null parent means the node is the root, which is never moved.
            if (selectedNode != null && selectedNode.Parent != null) {
                TreeNode trParentNode = selectedNode.Parent;
                int selectedNodeIndex = trParentNode.Nodes.IndexOf(selectedNode);
                if (selectedNodeIndex > 0) {
                    // The node is removed and inserted again one place higher. Its parent stays
                    // the same, so its path and the index entry texts stay valid. Selection is set
                    // again because removal clears it.
                    trParentNode.Nodes.RemoveAt(selectedNodeIndex);
                    trParentNode.Nodes.Insert(selectedNodeIndex - 1, selectedNode);
                    treeML.SelectedNode = selectedNode;
                }
            }
        }

        private void btnDown_Click(object sender, EventArgs e) {
            System.Windows.Forms.TreeNode selectedNode = treeML.SelectedNode;
            if (selectedNode != null && selectedNode.Parent != null) {
                TreeNode trParentNode = selectedNode.Parent;
                int selectedNodeIndex = trParentNode.Nodes.IndexOf(selectedNode);
                // The last child cannot move down. Otherwise the node is reinserted one place
                // lower under the same parent, and the selection is restored.
                if (selectedNodeIndex < trParentNode.Nodes.Count - 1) {
                    trParentNode.Nodes.RemoveAt(selectedNodeIndex);
                    trParentNode.Nodes.Insert(selectedNodeIndex + 1, selectedNode);
                    treeML.SelectedNode = selectedNode;
                }
            }
        }
    }
}
