/*
 * Builds a tree of reports from two sources: database form and report lists, and the XML report
 * list. The tree is filtered by user rights, add-on checks and an optional search text. The chosen
 * report's option form is then shown inside the right-hand panel. LoadReportTree fills the tree on
 * load and on each Enter in the search box, and CreateChildTreeNode recurses through nested XML
 * elements. A left click on a node opens a print dialog for a database report code, or goes
 * through OpenReportForm using the parent node's Type. FormName, MenuCode and ParameterObjectInfo
 * are read during the tree load and when a report opens, so callers set them before the form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.WinApp.Library;
using JALRABEX.WinApp.CommonClass;
using System.Xml;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptReports : ccForm
    {
        #region Private Variables
        /// <summary>
        /// Menu code used to pick one report under the XML group named by FormName. When it is
        /// empty, ExpandTreeOnlyOne falls back to the first report in that group.
        /// </summary>
        private string mMenuCode;
        /// <summary>
        /// Optional settings object handed to the opened report form. It is applied only when its
        /// runtime type is the info type that form takes, such as PLFormInfo for the PL form, and
        /// is ignored otherwise.
        /// </summary>
        private object mParameterObjectInfo;
        /// <summary>
        /// Host height, worked out once in the constructor. It is reused every time a report opens,
        /// when this form is resized to 1144 wide by this height.
        /// </summary>
        private int mHeight = 0;
        /// <summary>
        /// When not empty, the tree is cut down to the top-level node whose database form name or
        /// XML Type equals this value, compared without regard to case.
        /// </summary>
        private string mFormName = string.Empty;
        #endregion

        #region  Properties
        /// <summary>
        /// Takes effect only if set before the form loads or before a search, because
        /// LoadReportTree reads the backing field only at those times.
        /// </summary>
        public string FormName
        {
            get { return mFormName; }
            set { mFormName = value; }
        }
        /// <summary>
        /// Read together with FormName during the tree load. It matters only when FormName matches
        /// an XML group node, whose Tag is a ReportInfo.
        /// </summary>
        public string MenuCode
        {
            get { return mMenuCode; }
            set { mMenuCode = value; }
        }
        /// <summary>
        /// Typed as object so that one field can carry whichever info type the target report form
        /// takes. OpenReportForm checks the runtime type before it casts.
        /// </summary>
        public object ParameterObjectInfo
        {
            get { return mParameterObjectInfo; }
            set { mParameterObjectInfo = value; }
        }
        #endregion
        
        #region Class Constructor
        /// <summary>
        /// Sets the form height from its MDI parent's client area when a parent is set. Otherwise
        /// it uses the open form named frmMain, so that form must be open. In both cases 70 pixels
        /// are left free.
        /// </summary>
        public frmRptReports()
        {
            InitializeComponent();

            // Example: a parent client height of 700 with this form at Y = 20 gives 700 - 20 - 70
            // = 610. With no parent and a frmMain 800 pixels high, the result is 800 - 70 = 730.
            if (this.MdiParent != null)
                mHeight = this.MdiParent.ClientSize.Height - this.Location.Y - 70;
            else 
                mHeight = Application.OpenForms["frmMain"].Height - 70;

            // Only the height is set here. The width stays at the designer's client width until a
            // report opens and widens the form to 1144.
            this.Height = mHeight;
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Load passes an empty string to MenuTextStatus, while FormClosing passes this form's
        /// Name, so the two calls bracket the form's lifetime on the menu.
        /// </summary>
        private void frmRptReports_Load(object sender, EventArgs e)
        {
            
            // The tree is built before the search box's initilise call runs.
            LoadReportTree();

            CurrentApp.fMenu.MenuTextStatus("");
            txtSearch.initilise();
        }
        #endregion
                
        #region Private Function


        /// <summary>
        /// Rebuilds the whole tree in stages: database forms with their reports, then top-level
        /// elements of ReportList.xml, then pruning by search text or of childless top-level nodes,
        /// and finally narrowing to FormName when it is set. BeginUpdate and EndUpdate wrap every
        /// stage, so the control repaints once at the end instead of for each added or removed
        /// node.
        /// </summary>
        private void LoadReportTree()
        {
            trvReportsView.BeginUpdate();
            // Clearing first lets this method run again on each search without adding duplicate
            // nodes.
            trvReportsView.Nodes.Clear();

            ReportBL aReportBL = new ReportBL();
            // The first dataset lists forms, read through sFormName and sFormDescription. The
            // second lists reports, read through sFormName, sReportName and sReportCode. Only the
            // first table of each dataset is used.
            DataSet dsFormList = aReportBL.GetReportFormList();
            DataSet dsReportList = aReportBL.GetReportList();
            // A null dataset, or one with no tables, skips the whole database part and leaves only
            // the XML entries.
            if (dsFormList != null && dsFormList.Tables.Count > 0)
            {
                foreach (DataRow dr1 in dsFormList.Tables[0].Rows)
                {
                    // string.Concat turns a DBNull column value into an empty string instead of
                    // throwing, so a missing form name simply matches no report rows.
                    string sFormName = string.Concat(dr1["sFormName"]);
                    // A form the user cannot reach through every menu entry that points to it is
                    // left out, together with all of its reports.
                    if(IsAccessibleForm(sFormName))
                    {
                        if (dsReportList != null && dsReportList.Tables.Count > 0)
                        {
                            // Picks the report rows whose sFormName equals this form's name, so
                            // each report hangs under its own form.
                            DataRow[] dr2s = dsReportList.Tables[0].Select(String.Format("sFormName = '{0}'", sFormName));
                            // A form with no reports gets no header node at all. Every database
                            // header added here therefore has at least one child.
                            if (dr2s.Length > 0)
                            {
                                //tree menu creation
                                TreeNode node1 = new TreeNode(string.Concat(dr1["sFormDescription"]));
                                // Value 0 marks a form header. ExpandTreeOnlyOne compares the
                                // Text, which is the form name, against FormName.
                                node1.Tag = new JALRABEXListItem(0, sFormName);
                                trvReportsView.Nodes.Add(node1);
                                foreach (DataRow dr2 in dr2s)
                                {
                                    // Example: report name Sales Summary with code SR01 gives the
                                    // node text Sales Summary - SR01. The search filter matches
                                    // against this text, so a search can hit either the name or
                                    // the code.
                                    string str = dr2["sReportName"] + " - " + dr2["sReportCode"];
                                    TreeNode node2 = new TreeNode(str);  
                                    // Value 1 marks a report. Its Text is the bare report code,
                                    // which the click handler passes to frmRptDialog.
                                    node2.Tag = new JALRABEXListItem(1, string.Concat(dr2["sReportCode"]));
                                    node1.Nodes.Add(node2);
                                }   
                            }
                        }
                    }                  
                }               
            }

            XmlDocument _xmlDoc = new XmlDocument();
            XmlReaderSettings _settings = new XmlReaderSettings();

            _settings.IgnoreComments = true;
            // The file is read from an XML folder under CurrentAccess.sBinPath. The reader
            // settings drop XML comments before the document is built.
            XmlReader _reader = XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml", _settings);
            _xmlDoc.Load(_reader);

            // ChildNodes[1] is the document's second top-level node. That is the root element when
            // exactly one node, such as the XML declaration, comes before it. Each element under
            // the root becomes one report entry or group.
            foreach (XmlNode dom in _xmlDoc.ChildNodes[1].ChildNodes)
            {
                // At this level only elements whose IsApply attribute is exactly 1 are shown.
                // Nested elements handled by CreateChildTreeNode are not checked for IsApply.
                if (dom.NodeType == XmlNodeType.Comment || dom.Attributes["IsApply"].Value.ToString() != "1")
                    continue;

                ReportInfo aReportInfo = new ReportInfo();

                // Copies the known attributes into the ReportInfo. Unknown attribute names are
                // ignored, and missing attributes keep whatever the ReportInfo held when it was
                // created.
                foreach (XmlAttribute _attr in dom.Attributes)
                    switch (_attr.Name)
                    {
                        case "MenuCode":
                            aReportInfo.MenuCode = _attr.Value.ToString();
                            break;
                        case "Type":
                            aReportInfo.Type = _attr.Value.ToString();
                            break;
                        case "Title":
                            aReportInfo.Title = _attr.Value.ToString();
                            break;
                        case "ReportName":
                            aReportInfo.ReportName = _attr.Value.ToString();
                            break;
                        case "Code":
                            aReportInfo.Code = _attr.Value.ToString();
                            break;
                        case "TypeTitle":
                            aReportInfo.TypeTitle = _attr.Value.ToString();
                            break;
                        case "ReportTitle":
                            aReportInfo.ReportTitle = _attr.Value.ToString();
                            break;
                        case "LicenseKey":
                            // An empty LicenseKey attribute still becomes a non-empty value. So
                            // the attribute's mere presence triggers the add-on check below.
                            if (string.IsNullOrEmpty(_attr.Value))
                                aReportInfo.LicenseKey = "EmptyLicense";
                            else
                                aReportInfo.LicenseKey = _attr.Value.ToString();
                            break;
                        case "Addon":                                                       
                             // An empty Addon becomes None before it is passed to ValidateAddon.
                             if (string.IsNullOrEmpty(_attr.Value))
                                aReportInfo.Addon = "None";
                            else
                                aReportInfo.Addon = _attr.Value.ToString();
                            break;                        
                    }

                // Entries without a MenuCode skip the rights check. Entries that have one are
                // dropped, with all their children, when the user lacks report access to that menu
                // code.
                if (!string.IsNullOrEmpty(aReportInfo.MenuCode))
                {
                    if (!cUserRights.isFormAllowReportAccess(aReportInfo.MenuCode))
                        continue;
                }
                  
                // Only entries that carry a LicenseKey attribute go through ValidateAddon. If the
                // add-on check fails, the entry and its whole subtree are dropped.
                if (!string.IsNullOrEmpty(aReportInfo.LicenseKey) && !JALRABEXUtility.ValidateAddon(aReportInfo.Addon))
                    continue;

                TreeNode parentNode = null;
                // An element with children becomes a group. Its Type node is shared across
                // elements through its Name, so two elements with Type PL both land under one
                // Profit & Loss node.
                if (dom.HasChildNodes)
                {
                    if (!string.IsNullOrEmpty(aReportInfo.Type))
                    {
                        // GST entries are left out when sGstCountry is MY, and GSTM entries are
                        // left out when it is SG, so in those cases at most one of the two GST
                        // groups appears.
                        if (aReportInfo.Type == "GST")
                        {
                            if (CurrentAccess.sGstCountry == "MY")
                                continue;
                        }
                        else if (aReportInfo.Type == "GSTM")
                        {
                            if (CurrentAccess.sGstCountry == "SG")
                                continue;
                        }

                        // ContainsKey looks up by Name, which is set to the Type just below. This
                        // lookup is what merges elements that share a Type.
                        if (trvReportsView.Nodes.ContainsKey(aReportInfo.Type))
                            parentNode = trvReportsView.Nodes[aReportInfo.Type];
                        else
                        {
                            parentNode = new TreeNode(GetNameFromType(aReportInfo.Type));
                            parentNode.Name = aReportInfo.Type;
                            // The group keeps the ReportInfo of the first element that created it.
                            // OpenReportForm later reads this Type, Code and Title when a report
                            // directly under the group is clicked.
                            parentNode.Tag = aReportInfo;
                            trvReportsView.Nodes.Add(parentNode);
                        }

                        // With a Title, an extra titled level sits between the group and the
                        // element's children. Without a Title, the children attach straight to the
                        // group.
                        if (!string.IsNullOrEmpty(aReportInfo.Title))
                        {
                            TreeNode node = new TreeNode(aReportInfo.Title);
                            node.Tag = aReportInfo;
                            parentNode.Nodes.Add(node);
                            CreateChildTreeNode(dom, node);
                        }
                        else
                            CreateChildTreeNode(dom, parentNode);
                    }
                    else if (!string.IsNullOrEmpty(aReportInfo.Title))
                    {
                        TreeNode node = new TreeNode(aReportInfo.Title);
                        node.Tag = aReportInfo;
                        trvReportsView.Nodes.Add(node);
                        CreateChildTreeNode(dom, node);
                    }
                }
                else
                {
                    // A childless element with a Type becomes a root node labelled by
                    // GetNameFromType. No Name is set, so later ContainsKey lookups never find it.
                    // The pruning below removes it unless its label matches a search.
                    if (!string.IsNullOrEmpty(aReportInfo.Type))
                    {
                        TreeNode node = new TreeNode(GetNameFromType(aReportInfo.Type));
                        node.Tag = aReportInfo;
                        trvReportsView.Nodes.Add(node);
                    }
                    else if (!string.IsNullOrEmpty(aReportInfo.Title))
                    {
                        // A childless titled element at the root has no parent ReportInfo, so
                        // clicking it opens nothing. Without a search, the pruning below removes
                        // it anyway.
                        TreeNode node = new TreeNode(aReportInfo.Title);
                        node.Tag = aReportInfo;
                        trvReportsView.Nodes.Add(node);
                    }
                }
            }

            #region Search Filter
            // Search is a case-insensitive substring test on node text. A top-level node whose own
            // text matches keeps its entire subtree. Any other top-level node is pruned by
            // RemoveTreeNodeWithFilter and dropped if nothing is left under it.
            if (!string.IsNullOrEmpty(txtSearch.Text))
            {
                // Removals are collected first and applied after the loop, because removing from
                // Nodes inside foreach would break the enumeration.
                List<TreeNode> lstToRemove = new List<TreeNode>();

                foreach (TreeNode oNodePrt in trvReportsView.Nodes)
                {
                    if (oNodePrt.Text.ToUpper().Contains(txtSearch.Text.ToUpper()))
                        continue;
        
                    // Example: searching for gst under a root Stock whose children are GST Summary
                    // and Stock Card keeps only GST Summary. A root with no matching descendants
                    // ends up empty and is removed.
                    RemoveTreeNodeWithFilter(oNodePrt);
                   
                    if (oNodePrt.Nodes.Count == 0) lstToRemove.Add(oNodePrt);
                }
                foreach (TreeNode o in lstToRemove) o.Remove();
            }
            else
            {
                // Without a search, only childless top-level nodes are removed. Database headers
                // always have reports, so this removes XML root nodes with no children, such as a
                // leaf entry that has only a Type or only a Title.
                List<TreeNode> lstToRemove = new List<TreeNode>();

                foreach (TreeNode oNodePrt in trvReportsView.Nodes)
                {
                    if (oNodePrt.Nodes.Count == 0) lstToRemove.Add(oNodePrt);
                }
                foreach (TreeNode o in lstToRemove) o.Remove();
            }
            #endregion

            // Runs after filtering, so a FormName match must survive the search before it can be
            // expanded.
            if (!string.IsNullOrEmpty(mFormName))
                ExpandTreeOnlyOne(mFormName, mMenuCode);

            // Repainting resumes only after the narrowing step, so the user never sees the
            // unfiltered tree.
            trvReportsView.EndUpdate();
        }

        /// <summary>
        /// Finds the menu rows whose Form column equals the form name and returns false if any one
        /// of them denies report access. With no menu data, no SubMenu table or no matching row,
        /// the form counts as accessible.
        /// </summary>
        private bool IsAccessibleForm(string sFormName)
        {
            bool IsAccessible = true;
            if (CurrentApp.dsMenu != null && CurrentApp.dsMenu.Tables.Contains("SubMenu"))
            {
                DataRow[] drsFormRel = CurrentApp.dsMenu.Tables["SubMenu"].Select(string.Format("Form = '{0}' ", sFormName));
                foreach (DataRow dr1 in drsFormRel)
                {
                    // Example: two menu rows for one form with codes A and B, where only B is
                    // denied, make the form inaccessible even though A is allowed.
                    if(cUserRights.isFormAllowReportAccess(string.Concat(dr1["Code"])) == false)
                        IsAccessible = false;                       
                }            
            }
            return IsAccessible;
        }

        #region TreeView Operation
        /// <summary>
        /// Collapses the tree, expands the target node and fires a left click on a report under it.
        /// It then removes every other top-level node. Every node built by LoadReportTree is tagged
        /// with a JALRABEXListItem or a ReportInfo, so when nothing matches, the tree ends up
        /// empty. The parameter named mFormName hides the field of the same name and receives its
        /// value.
        /// </summary>
        private void ExpandTreeOnlyOne(string mFormName,string aMenuCode)
        {
            trvReportsView.CollapseAll();
            List<TreeNode> lst = new List<TreeNode>();

            foreach (TreeNode node in trvReportsView.Nodes)
            {
                // Database form headers are matched on their form name and XML groups on their
                // Type, both without regard to case.
                if (node.Tag != null && node.Tag is JALRABEXListItem)
                {
                    JALRABEXListItem oInfo = (JALRABEXListItem)node.Tag;
                    if (oInfo.Text.ToUpper() == mFormName.ToUpper())
                    {
                        node.ExpandAll();
                        if (node.Nodes.Count > 0)
                        {
                            // Calling the click handler directly opens the first report's print
                            // dialog in the panel. Setting SelectedNode then highlights the same
                            // node, so the view and the selection agree.
                            this.trvReportsView_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(node.Nodes[0], MouseButtons.Left, 1, 0, 0));
                            trvReportsView.SelectedNode = node.Nodes[0];
                        }
                    }
                    else
                        lst.Add(node);
                }
                else if (node.Tag != null && node.Tag is ReportInfo)
                {
                    ReportInfo oInfo = (ReportInfo)node.Tag;
                    if (oInfo.Type != null && oInfo.Type.ToUpper() == mFormName.ToUpper())
                    {
                        node.ExpandAll();                       
                        if (node.Nodes.Count > 0)
                        {
                            // With a menu code, the search walks the whole group. Without one, the
                            // first child is used, or the first grandchild when the first child is
                            // a titled level holding the reports.
                            if (!string.IsNullOrEmpty(aMenuCode))
                                SetSelectNode(node, aMenuCode);
                            else
                            {

                                // A titled level has a ReportInfo with a Type, so clicking it
                                // would do nothing. That is why the first grandchild is clicked
                                // instead when one exists.
                                if (node.Nodes[0].Nodes.Count > 0)
                                {
                                    this.trvReportsView_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(node.Nodes[0].Nodes[0], MouseButtons.Left, 1, 0, 0));
                                    trvReportsView.SelectedNode = node.Nodes[0].Nodes[0];
                                }
                                else
                                {
                                    this.trvReportsView_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(node.Nodes[0], MouseButtons.Left, 1, 0, 0));
                                    trvReportsView.SelectedNode = node.Nodes[0];
                                }
                            }
                        }
                    }
                    else
                        lst.Add(node);
                }
            }
            // Non-matching nodes are removed only after the loop, so the Nodes collection is not
            // changed while it is being enumerated.
            foreach (TreeNode o in lst) o.Remove();
        }
        
        /// <summary>
        /// Walks the subtree depth first. For each node whose MenuCode equals the given code,
        /// ignoring case, it fires the click handler and selects the node. When several match, the
        /// last one visited ends up selected, and its form is the one left in the panel. Each child
        /// Tag is cast to ReportInfo, which holds for subtrees built from the XML.
        /// </summary>
        private void SetSelectNode(TreeNode l_Node, string aMenuCode)
        {
            foreach (TreeNode item in l_Node.Nodes)
            {
                ReportInfo vInfo = (ReportInfo)item.Tag;
                // Nodes without a MenuCode never match, but they are still descended into below.
                if (vInfo.MenuCode != null &&  vInfo.MenuCode.ToUpper() == aMenuCode.ToUpper())
                {
                    this.trvReportsView_NodeMouseClick(this, new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, 0, 0));
                    trvReportsView.SelectedNode = item;
                }
                // Recursion goes below every node with children, matched or not, so a code can be
                // found at any depth.
                if (item.Nodes.Count > 0)
                    SetSelectNode(item, aMenuCode);
            }
        }
       
        /// <summary>
        /// Prunes one level against the search text and recurses into inner nodes that do not
        /// match. A leaf stays only if its text contains the search. An inner node whose text
        /// matches keeps all its children. An inner node left with no children after recursion is
        /// removed.
        /// </summary>
        private void RemoveTreeNodeWithFilter(TreeNode l_ParentNode)
        {
            List<TreeNode> lstToRemove = new List<TreeNode>();
            List<TreeNode> lstToRemove2 = new List<TreeNode>();
            // Two lists hold the removals until the enumeration ends. Leaves are removed first,
            // then inner nodes that became empty.
            foreach (TreeNode o in l_ParentNode.Nodes)
            {
                // The child count decides the rule. An inner node whose children were all filtered
                // away is removed as an emptied group; it is not tested as a leaf.
                if (o.Nodes.Count > 0)
                {
                    if (o.Text.ToUpper().Contains(txtSearch.Text.ToUpper()))
                        continue;

                    RemoveTreeNodeWithFilter(o);
                   
                    if (o.Nodes.Count == 0) lstToRemove2.Add(o);
                }
                else
                {
                    // Example: with the search card, a leaf Stock Card stays and a leaf Stock
                    // Balance is removed.
                    if (!o.Text.ToUpper().Contains(txtSearch.Text.ToUpper())) lstToRemove.Add(o);
                }
            }
            foreach (TreeNode o in lstToRemove) o.Remove();
            foreach (TreeNode o in lstToRemove2) o.Remove();
        }

        /// <summary>
        /// Mirrors the top-level XML pass for nested elements: it attaches nodes under aParentNode
        /// and recurses into each element that has children. Unlike the top level, it checks
        /// neither IsApply nor the GST country. It also sets Name on more nodes, so siblings with
        /// the same Type merge under one group node inside the parent.
        /// </summary>
        private void CreateChildTreeNode(XmlNode aReportXmlNode, TreeNode aParentNode)
        {
            foreach (XmlNode dom in aReportXmlNode.ChildNodes)
            {
                if (dom.NodeType == XmlNodeType.Comment)
                    continue;

                ReportInfo aReportInfo = new ReportInfo();

                // Uses the same attribute mapping as the top-level pass in LoadReportTree,
                // including the defaults for empty LicenseKey and Addon values.
                foreach (XmlAttribute _attr in dom.Attributes)
                    switch (_attr.Name)
                    {
                        case "MenuCode":
                            aReportInfo.MenuCode = _attr.Value.ToString();
                            break;
                        case "Type":
                            aReportInfo.Type = _attr.Value.ToString();
                            break;
                        case "Title":
                            aReportInfo.Title = _attr.Value.ToString();
                            break;
                        case "ReportName":
                            aReportInfo.ReportName = _attr.Value.ToString();
                            break;
                        case "Code":
                            aReportInfo.Code = _attr.Value.ToString();
                            break;
                        case "TypeTitle":
                            aReportInfo.TypeTitle = _attr.Value.ToString();
                            break;
                        case "ReportTitle":
                            aReportInfo.ReportTitle = _attr.Value.ToString();
                            break;
                        case "LicenseKey":
                            if (string.IsNullOrEmpty(_attr.Value))
                                aReportInfo.LicenseKey = "EmptyLicense";
                            else
                                aReportInfo.LicenseKey = _attr.Value.ToString();
                            break;
                        case "Addon":
                            if (string.IsNullOrEmpty(_attr.Value))
                                aReportInfo.Addon = "None";
                            else
                                aReportInfo.Addon = _attr.Value.ToString();
                            break;                        
                    }

                // As at the top level, a failed rights or add-on check drops the element together
                // with its whole subtree.
                if (!string.IsNullOrEmpty(aReportInfo.MenuCode))
                {
                    if (!cUserRights.isFormAllowReportAccess(aReportInfo.MenuCode))
                        continue;
                      
                }
                if (!string.IsNullOrEmpty(aReportInfo.LicenseKey) && !JALRABEXUtility.ValidateAddon(aReportInfo.Addon))
                    continue;
                
                TreeNode parentNode = null;
                if (dom.HasChildNodes)
                {
                    if (!string.IsNullOrEmpty(aReportInfo.Type))
                    {
                        // The lookup is limited to aParentNode's own children, so a Type repeated
                        // in another branch gets a separate group there.
                        if (aParentNode.Nodes.ContainsKey(aReportInfo.Type))
                            parentNode = aParentNode.Nodes[aReportInfo.Type];
                        else
                        {
                            parentNode = new TreeNode(GetNameFromType(aReportInfo.Type));
                            parentNode.Name = aReportInfo.Type;
                            parentNode.Tag = aReportInfo;
                            aParentNode.Nodes.Add(parentNode);
                        }
                        // As at the top level, a Title adds a titled level under the Type group.
                        // Without a Title, the children attach to the group directly.
                        if (!string.IsNullOrEmpty(aReportInfo.Title))
                        {
                            TreeNode node = new TreeNode(aReportInfo.Title);
                            node.Tag = aReportInfo;
                            parentNode.Nodes.Add(node);
                            CreateChildTreeNode(dom, node);
                        }
                        else
                            CreateChildTreeNode(dom, parentNode);
                    }
                    else if (!string.IsNullOrEmpty(aReportInfo.Title))
                    {
                        TreeNode node = new TreeNode(aReportInfo.Title);
                        // Here Name is set to the Title, which the matching top-level branch does
                        // not do.
                        node.Name = aReportInfo.Title;
                        node.Tag = aReportInfo;
                        aParentNode.Nodes.Add(node);
                        CreateChildTreeNode(dom, node);
                    }
                }
                else
                {
                    // A childless element with a Type becomes a node labelled by GetNameFromType.
                    // Clicking it does nothing, because its ReportInfo carries a Type.
                    if (!string.IsNullOrEmpty(aReportInfo.Type))
                    {
                        TreeNode node = new TreeNode(GetNameFromType(aReportInfo.Type));
                        node.Name = aReportInfo.Type;
                        node.Tag = aReportInfo;
                        aParentNode.Nodes.Add(node);
                    }
                    else if (!string.IsNullOrEmpty(aReportInfo.Title))
                    {
                        // The leaf label adds the parent's Type and the parent and child Codes.
                        // Example: Title Summary under a parent with Type PL and Code 01, with
                        // child Code A, gives Summary - PL-01A, the same codes OpenReportForm
                        // joins as PL_01A. The cast holds because every node passed in as
                        // aParentNode is tagged with a ReportInfo.
                        ReportInfo aParentReportInfo = (ReportInfo)aParentNode.Tag;
                        TreeNode node = new TreeNode(aReportInfo.Title + " - " + aParentReportInfo.Type + "-" + aParentReportInfo.Code + aReportInfo.Code);
                        node.Name = aReportInfo.Title;
                        node.Tag = aReportInfo;
                        aParentNode.Nodes.Add(node);
                    }
                }
            }
        }
        #endregion
    
	   //Get Display Name from the Type
        public string GetNameFromType(string aType)
        {
            // Both GST and GSTM map to GST. Any Type not listed leaves sName empty, so its node
            // shows blank text and can never match a non-empty search.
            string sName = string.Empty;

            switch (aType)
            {
                case "PL": sName = "Profit & Loss";
                    break;
                case "GL": sName = "General Ledger";
                    break;
                case "DCL": sName = "Debtor/Creditor Ledger";
                    break;
                case "BS": sName = "Balance Sheet";
                    break;
                case "BB": sName = "Bank Balance";
                    break;
                case "CF": sName = "Cash Flow";
                    break;
                case "AA": sName = "Ageing Analysis";
                    break;
                case "TB": sName = "Trial Balance";
                    break;
                case "GST": sName = "GST";
                    break;
                case "GSTM": sName = "GST";
                    break;
                case "STK": sName = "Stock";
                    break;
                case "STKD": sName = "Stock Detail";
                    break;
                case "JOB": sName = "Job Costing";
                    break;
                case "MYP": sName = "Multi-Year Project Management";
                    break;
                case "GSTA": sName = "GST Analysis";
                    break;
                case "OUT": sName = "Outstanding";
                    break;
                case "SOA": sName = "Statament Of Account";
                    break;
                case "BUDG": sName = "Budgeting";
                    break;
            }

            return sName;
        }
     
        private void trvReportsView_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Picks the report option form by the parent node's Type and embeds it in pnlShow. Each
        /// case reuses an open instance of the same form class if one exists and applies
        /// ParameterObjectInfo when its type fits. It then makes the form a borderless child that
        /// fills the panel, passes codes and titles, widens this form, closes other forms in the
        /// panel and shows the new one. A Type without a case does nothing.
        /// </summary>
        private void OpenReportForm(ReportInfo aParentInfo, ReportInfo aInfo)
        {
            switch (aParentInfo.Type)
            {
                case "PL":
                    // The new instance is replaced by any open form of the same class found in
                    // Application.OpenForms, the last one listed winning. Repeated clicks
                    // therefore keep working with a single form of each class.
                    frmRptPL_New aPLForm = new frmRptPL_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptPL_New) aPLForm = (frmRptPL_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is PLFormInfo)
                        aPLForm.PLFormInfo = (PLFormInfo)mParameterObjectInfo;

                    aPLForm.StartPosition = FormStartPosition.Manual;
                    // TopLevel must be false before the form is added to pnlShow's Controls,
                    // because a top-level form cannot be a child control.
                    aPLForm.TopLevel = false;
                    aPLForm.FormBorderStyle = FormBorderStyle.None;
                    aPLForm.Dock = DockStyle.Fill;

                    // Example: a parent with Type PL and Code 01 and a clicked report with Code A
                    // give the report code PL_01A.
                    aPLForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aPLForm.l_ReportName = aInfo.ReportName;
                    aPLForm.l_ReportTitle = aInfo.ReportTitle;
                    aPLForm.l_TypeTitle = aInfo.TypeTitle;
                    aPLForm.l_FormTitle = aInfo.Title;
                    // Only the PL case calls InitDateFilter, and it does so after all the l_
                    // fields have been set.
                    aPLForm.InitDateFilter();

                    aPLForm.BringToFront();
                    // Caption example: parent Title Profit, child Title Summary and ReportName
                    // Monthly give Profit [Summary] [Monthly].
                    aPLForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    // This form is widened to 1144 and kept at mHeight on every open. Each report
                    // form gets its own size, here 470 by 650, although Dock Fill sizes it to the
                    // panel once it is added.
                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aPLForm.MaximumSize = new Size(470, 650);
                    aPLForm.Size = new Size(470, 650);

                    // Forms of any other class in the panel are closed before Clear. A form of the
                    // same class is kept open because it may be the instance reused above.
                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptPL_New)) ((Form)f).Close();

                    // Clear detaches the reused form as well, but it is added back at once, so the
                    // panel ends up holding only this form.
                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aPLForm);
                    aPLForm.Show();
                    break;

                // Same sequence as the PL case, using GLFormInfo as the parameter type, a 633 by
                // 610 size and no InitDateFilter call.
                case "GL":
                    frmRptGL_New aGLForm = new frmRptGL_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptGL_New) aGLForm = (frmRptGL_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is GLFormInfo)
                        aGLForm.GLFormInfo = (GLFormInfo)mParameterObjectInfo;

                    aGLForm.StartPosition = FormStartPosition.Manual;
                    aGLForm.TopLevel = false;
                    aGLForm.FormBorderStyle = FormBorderStyle.None;
                    aGLForm.Dock = DockStyle.Fill;

                    aGLForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aGLForm.l_ReportName = aInfo.ReportName;
                    aGLForm.l_ReportTitle = aInfo.ReportTitle;
                    aGLForm.l_TypeTitle = aInfo.TypeTitle;
                    aGLForm.l_FormTitle = aInfo.Title;

                    aGLForm.BringToFront();
                    aGLForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aGLForm.MaximumSize = new Size(633, 610);
                    aGLForm.Size = new Size(633, 610);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptGL_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aGLForm);
                    aGLForm.Show();
                    break;

                case "DCL":
                    frmRptLedger_New aLedgerForm = new frmRptLedger_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptLedger_New) aLedgerForm = (frmRptLedger_New)item;

                    // The ledger form takes LedgerFormInfo and, unlike most cases, is given no
                    // l_TypeTitle or l_FormTitle.
                    if (mParameterObjectInfo != null && mParameterObjectInfo is LedgerFormInfo)
                        aLedgerForm.LedgerFormInfo = (LedgerFormInfo)mParameterObjectInfo;

                    aLedgerForm.StartPosition = FormStartPosition.Manual;
                    aLedgerForm.TopLevel = false;
                    aLedgerForm.FormBorderStyle = FormBorderStyle.None;
                    aLedgerForm.Dock = DockStyle.Fill;

                    aLedgerForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aLedgerForm.l_ReportName = aInfo.ReportName;
                    aLedgerForm.l_ReportTitle = aInfo.ReportTitle;
                    aLedgerForm.BringToFront();
                    aLedgerForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aLedgerForm.MaximumSize = new Size(433, 540);
                    aLedgerForm.Size = new Size(433, 540);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptLedger_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aLedgerForm);
                    aLedgerForm.Show();
                    break;

                case "BS":
                    frmRptBS_New aBSForm = new frmRptBS_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptBS_New) aBSForm = (frmRptBS_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is BSFormInfo)
                        aBSForm.BSFormInfo = (BSFormInfo)mParameterObjectInfo;

                    aBSForm.StartPosition = FormStartPosition.Manual;
                    aBSForm.TopLevel = false;
                    aBSForm.FormBorderStyle = FormBorderStyle.None;
                    aBSForm.Dock = DockStyle.Fill;

                    aBSForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aBSForm.l_ReportName = aInfo.ReportName;
                    aBSForm.l_ReportTitle = aInfo.ReportTitle;
                    aBSForm.l_TypeTitle = aInfo.TypeTitle;
                    aBSForm.l_FormTitle = aInfo.Title;
                    aBSForm.BringToFront();
                    aBSForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aBSForm.MaximumSize = new Size(433, 550);
                    aBSForm.Size = new Size(433, 550);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptBS_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aBSForm);
                    aBSForm.Show();
                    break;

                case "BB":
                    frmRptBank_New aBankForm = new frmRptBank_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptBank_New) aBankForm = (frmRptBank_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is BankFormInfo)
                        aBankForm.BankFormInfo = (BankFormInfo)mParameterObjectInfo;

                    aBankForm.StartPosition = FormStartPosition.Manual;
                    aBankForm.TopLevel = false;
                    aBankForm.FormBorderStyle = FormBorderStyle.None;
                    aBankForm.Dock = DockStyle.Fill;

                    aBankForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aBankForm.l_ReportName = aInfo.ReportName;
                    aBankForm.l_ReportTitle = aInfo.ReportTitle;
                    aBankForm.l_TypeTitle = aInfo.TypeTitle;
                    aBankForm.l_FormTitle = aInfo.Title;
                    aBankForm.BringToFront();
                    aBankForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aBankForm.MaximumSize = new Size(433, 500);
                    aBankForm.Size = new Size(433, 500);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptBank_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aBankForm);
                    aBankForm.Show();
                    break;

                case "CF":
                    frmRptCashFlow_New aCFForm = new frmRptCashFlow_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptCashFlow_New) aCFForm = (frmRptCashFlow_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is CashFlowFormInfo)
                        aCFForm.CashFlowFormInfo = (CashFlowFormInfo)mParameterObjectInfo;

                    aCFForm.StartPosition = FormStartPosition.Manual;
                    aCFForm.TopLevel = false;
                    aCFForm.FormBorderStyle = FormBorderStyle.None;
                    aCFForm.Dock = DockStyle.Fill;

                    aCFForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aCFForm.l_ReportName = aInfo.ReportName;
                    aCFForm.l_ReportTitle = aInfo.ReportTitle;
                    aCFForm.l_TypeTitle = aInfo.TypeTitle;
                    aCFForm.l_FormTitle = aInfo.Title;
                    aCFForm.BringToFront();
                    aCFForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aCFForm.MaximumSize = new Size(443, 400);
                    aCFForm.Size = new Size(443, 400);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptCashFlow_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aCFForm);
                    aCFForm.Show();
                    break;

                // The ageing form takes AgeFormInfo and the tallest size of these cases, 633 by
                // 720.
                case "AA":
                    frmRptAge_New aAgeForm = new frmRptAge_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptAge_New) aAgeForm = (frmRptAge_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is AgeFormInfo)
                        aAgeForm.AgeFormInfo = (AgeFormInfo)mParameterObjectInfo;
                    aAgeForm.StartPosition = FormStartPosition.Manual;
                    aAgeForm.TopLevel = false;
                    aAgeForm.FormBorderStyle = FormBorderStyle.None;
                    aAgeForm.Dock = DockStyle.Fill;

                    aAgeForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aAgeForm.l_ReportName = aInfo.ReportName;
                    aAgeForm.l_ReportTitle = aInfo.ReportTitle;
                    aAgeForm.l_TypeTitle = aInfo.TypeTitle;
                    aAgeForm.l_FormTitle = aInfo.Title;
                    aAgeForm.BringToFront();
                    aAgeForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aAgeForm.MaximumSize = new Size(633, 720);
                    aAgeForm.Size = new Size(633, 720);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptAge_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aAgeForm);
                    aAgeForm.Show();
                    break;

                case "TB":
                    frmRptTB_New aTBForm = new frmRptTB_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptTB_New) aTBForm = (frmRptTB_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is TBFormInfo)
                        aTBForm.TBFormInfo = (TBFormInfo)mParameterObjectInfo;

                    aTBForm.StartPosition = FormStartPosition.Manual;
                    aTBForm.TopLevel = false;
                    aTBForm.FormBorderStyle = FormBorderStyle.None;
                    aTBForm.Dock = DockStyle.Fill;

                    aTBForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aTBForm.l_ReportName = aInfo.ReportName;
                    aTBForm.l_ReportTitle = aInfo.ReportTitle;
                    aTBForm.l_TypeTitle = aInfo.TypeTitle;
                    aTBForm.l_FormTitle = aInfo.Title;
                    aTBForm.BringToFront();
                    aTBForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aTBForm.MaximumSize = new Size(433, 470);
                    aTBForm.Size = new Size(433, 470);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptTB_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aTBForm);
                    aTBForm.Show();
                    break;

                case "GST":
                    // isGstOptimise chooses between two GST forms. Both take GSTFormInfo and the
                    // same 493 by 550 size, and showing either one closes the other if it is in
                    // the panel.
                    if (CurrentAccess.isGstOptimise)
                    {
                        frmRptGST_New aGSTForm = new frmRptGST_New();
                        // CheckForm close this form;
                        foreach (Form item in Application.OpenForms)
                            if (item is frmRptGST_New) aGSTForm = (frmRptGST_New)item;

                        if (mParameterObjectInfo != null && mParameterObjectInfo is GSTFormInfo)
                            aGSTForm.GSTFormInfo = (GSTFormInfo)mParameterObjectInfo;

                        aGSTForm.StartPosition = FormStartPosition.Manual;
                        aGSTForm.TopLevel = false;
                        aGSTForm.FormBorderStyle = FormBorderStyle.None;
                        aGSTForm.Dock = DockStyle.Fill;

                        aGSTForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                        aGSTForm.l_ReportName = aInfo.ReportName;
                        aGSTForm.l_ReportTitle = aInfo.ReportTitle;
                        aGSTForm.l_TypeTitle = aInfo.TypeTitle;
                        aGSTForm.l_FormTitle = aInfo.Title;
                        aGSTForm.BringToFront();
                        aGSTForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                        this.MaximumSize = new Size(1144, mHeight);
                        this.Size = new Size(1144, mHeight);
                        aGSTForm.MaximumSize = new Size(493, 550);
                        aGSTForm.Size = new Size(493, 550);

                        foreach (Control f in pnlShow.Controls)
                            if (f is Form)
                                if (!(f is frmRptGST_New)) ((Form)f).Close();

                        pnlShow.Controls.Clear();
                        pnlShow.Controls.Add(aGSTForm);
                        aGSTForm.Show();
                    }
                    else
                    {
                        frmRptGST2_New aGSTForm2 = new frmRptGST2_New();
                        // CheckForm close this form;
                        foreach (Form item in Application.OpenForms)
                            if (item is frmRptGST2_New) aGSTForm2 = (frmRptGST2_New)item;

                        if (mParameterObjectInfo != null && mParameterObjectInfo is GSTFormInfo)
                            aGSTForm2.GSTFormInfo = (GSTFormInfo)mParameterObjectInfo;

                        aGSTForm2.StartPosition = FormStartPosition.Manual;
                        aGSTForm2.TopLevel = false;
                        aGSTForm2.FormBorderStyle = FormBorderStyle.None;
                        aGSTForm2.Dock = DockStyle.Fill;

                        aGSTForm2.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                        aGSTForm2.l_ReportName = aInfo.ReportName;
                        aGSTForm2.l_ReportTitle = aInfo.ReportTitle;
                        aGSTForm2.l_TypeTitle = aInfo.TypeTitle;
                        aGSTForm2.l_FormTitle = aInfo.Title;
                        aGSTForm2.BringToFront();
                        aGSTForm2.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                        this.MaximumSize = new Size(1144, mHeight);
                        this.Size = new Size(1144, mHeight);
                        aGSTForm2.MaximumSize = new Size(493, 550);
                        aGSTForm2.Size = new Size(493, 550);

                        foreach (Control f in pnlShow.Controls)
                            if (f is Form)
                                if (!(f is frmRptGST2_New)) ((Form)f).Close();

                        pnlShow.Controls.Clear();
                        pnlShow.Controls.Add(aGSTForm2);
                        aGSTForm2.Show();
                    }
                    break;

                // Uses the same GSTFormInfo parameter type as the GST case, so one parameter
                // object fits either form.
                case "GSTM":
                    frmRptGST_MY_New aGSTMForm = new frmRptGST_MY_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptGST_MY_New) aGSTMForm = (frmRptGST_MY_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is GSTFormInfo)
                        aGSTMForm.GSTFormInfo = (GSTFormInfo)mParameterObjectInfo;

                    aGSTMForm.StartPosition = FormStartPosition.Manual;
                    aGSTMForm.TopLevel = false;
                    aGSTMForm.FormBorderStyle = FormBorderStyle.None;
                    aGSTMForm.Dock = DockStyle.Fill;

                    aGSTMForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aGSTMForm.l_ReportName = aInfo.ReportName;
                    aGSTMForm.l_ReportTitle = aInfo.ReportTitle;
                    aGSTMForm.l_TypeTitle = aInfo.TypeTitle;
                    aGSTMForm.l_FormTitle = aInfo.Title;
                    aGSTMForm.BringToFront();
                    aGSTMForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aGSTMForm.MaximumSize = new Size(493, 550);
                    aGSTMForm.Size = new Size(493, 550);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptGST_MY_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aGSTMForm);
                    aGSTMForm.Show();
                    break;

                // The stock form takes StockFormInfo, and the stock detail case below takes
                // StockTransFormInfo. Each closes the other when it is shown.
                case "STK":
                    frmRptStock_New aIVForm = new frmRptStock_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptStock_New) aIVForm = (frmRptStock_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is StockFormInfo)
                        aIVForm.StockFormInfo = (StockFormInfo)mParameterObjectInfo;

                    aIVForm.StartPosition = FormStartPosition.Manual;
                    aIVForm.TopLevel = false;
                    aIVForm.FormBorderStyle = FormBorderStyle.None;
                    aIVForm.Dock = DockStyle.Fill;

                    aIVForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aIVForm.l_ReportName = aInfo.ReportName;
                    aIVForm.l_ReportTitle = aInfo.ReportTitle;
                    aIVForm.l_TypeTitle = aInfo.TypeTitle;
                    aIVForm.l_FormTitle = aInfo.Title;
                    aIVForm.BringToFront();
                    aIVForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aIVForm.MaximumSize = new Size(433, 650);
                    aIVForm.Size = new Size(433, 650);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptStock_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aIVForm);
                    aIVForm.Show();
                    break;

                case "STKD":
                    frmRptStockTrans_New aIVTranForm = new frmRptStockTrans_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptStockTrans_New) aIVTranForm = (frmRptStockTrans_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is StockTransFormInfo)
                        aIVTranForm.StockTransFormInfo = (StockTransFormInfo)mParameterObjectInfo;

                    aIVTranForm.StartPosition = FormStartPosition.Manual;
                    aIVTranForm.TopLevel = false;
                    aIVTranForm.FormBorderStyle = FormBorderStyle.None;
                    aIVTranForm.Dock = DockStyle.Fill;

                    aIVTranForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aIVTranForm.l_ReportName = aInfo.ReportName;
                    aIVTranForm.l_ReportTitle = aInfo.ReportTitle;
                    aIVTranForm.l_TypeTitle = aInfo.TypeTitle;
                    aIVTranForm.l_FormTitle = aInfo.Title;
                    aIVTranForm.BringToFront();
                    aIVTranForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aIVTranForm.MaximumSize = new Size(620, 570);
                    aIVTranForm.Size = new Size(620, 570);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptStockTrans_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aIVTranForm);
                    aIVTranForm.Show();
                    break;

                case "JOB":
                    frmRptJob_New aJobForm = new frmRptJob_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptJob_New) aJobForm = (frmRptJob_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is JobFormInfo)
                        aJobForm.JobFormInfo = (JobFormInfo)mParameterObjectInfo;

                    aJobForm.StartPosition = FormStartPosition.Manual;
                    aJobForm.TopLevel = false;
                    aJobForm.FormBorderStyle = FormBorderStyle.None;
                    aJobForm.Dock = DockStyle.Fill;

                    aJobForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aJobForm.l_ReportName = aInfo.ReportName;
                    aJobForm.l_ReportTitle = aInfo.ReportTitle;
                    aJobForm.l_TypeTitle = aInfo.TypeTitle;
                    aJobForm.l_FormTitle = aInfo.Title;
                    aJobForm.BringToFront();
                    aJobForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aJobForm.MaximumSize = new Size(680, 510);
                    aJobForm.Size = new Size(680, 510);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptJob_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aJobForm);
                    aJobForm.Show();
                    break;

                case "MYP":
                    frmRptWIP_New aMYP = new frmRptWIP_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptWIP_New) aMYP = (frmRptWIP_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is WIPFormInfo)
                        aMYP.WIPFormInfo = (WIPFormInfo)mParameterObjectInfo;

                    aMYP.StartPosition = FormStartPosition.Manual;
                    aMYP.TopLevel = false;
                    aMYP.FormBorderStyle = FormBorderStyle.None;
                    aMYP.Dock = DockStyle.Fill;

                    aMYP.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aMYP.l_ReportName = aInfo.ReportName;
                    aMYP.l_ReportTitle = aInfo.ReportTitle;
                    aMYP.l_TypeTitle = aInfo.TypeTitle;
                    aMYP.l_FormTitle = aInfo.Title;
                    aMYP.BringToFront();
                    aMYP.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aMYP.MaximumSize = new Size(463, 400);
                    aMYP.Size = new Size(463, 400);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptWIP_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aMYP);
                    aMYP.Show();
                    break;

                case "GSTA":
                    frmRptGSTAnalysis_New aGSTAnalysisForm = new frmRptGSTAnalysis_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptGSTAnalysis_New) aGSTAnalysisForm = (frmRptGSTAnalysis_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is GSTAnalysisFormInfo)
                        aGSTAnalysisForm.GSTAnalysisFormInfo = (GSTAnalysisFormInfo)mParameterObjectInfo;

                    aGSTAnalysisForm.StartPosition = FormStartPosition.Manual;
                    aGSTAnalysisForm.TopLevel = false;
                    aGSTAnalysisForm.FormBorderStyle = FormBorderStyle.None;
                    aGSTAnalysisForm.Dock = DockStyle.Fill;

                    aGSTAnalysisForm.l_ReportCode = aParentInfo.Type + "_" + aParentInfo.Code + aInfo.Code;
                    aGSTAnalysisForm.l_ReportName = aInfo.ReportName;
                    aGSTAnalysisForm.l_ReportTitle = aInfo.ReportTitle;
                    aGSTAnalysisForm.l_TypeTitle = aInfo.TypeTitle;
                    aGSTAnalysisForm.l_FormTitle = aInfo.Title;
                    aGSTAnalysisForm.BringToFront();
                    aGSTAnalysisForm.Text = aParentInfo.Title + " [" + aInfo.Title + "] [" + aInfo.ReportName + "]";

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aGSTAnalysisForm.MaximumSize = new Size(433, 400);
                    aGSTAnalysisForm.Size = new Size(433, 400);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptGSTAnalysis_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aGSTAnalysisForm);
                    aGSTAnalysisForm.Show();
                    break;

                // Outstanding reports are dispatched on the clicked report's exact Title, not its
                // code, and any other Title opens nothing. These forms are given no report codes
                // or titles.
                case "OUT":
                    switch (aInfo.Title)
                    {
                        case "Quotation Outstanding":
                            frmRptOutstandQO_New aOutQOForm = new frmRptOutstandQO_New();
                            // CheckForm close this form;
                            foreach (Form item in Application.OpenForms)
                                if (item is frmRptOutstandQO_New) aOutQOForm = (frmRptOutstandQO_New)item;

                            if (mParameterObjectInfo != null && mParameterObjectInfo is OutQOFormInfo)
                                aOutQOForm.OutQOFormInfo = (OutQOFormInfo)mParameterObjectInfo;

                            aOutQOForm.StartPosition = FormStartPosition.Manual;
                            aOutQOForm.TopLevel = false;
                            aOutQOForm.FormBorderStyle = FormBorderStyle.None;
                            aOutQOForm.Dock = DockStyle.Fill;

                            this.MaximumSize = new Size(1144, mHeight);
                            this.Size = new Size(1144, mHeight);
                            aOutQOForm.MaximumSize = new Size(568, 440);
                            aOutQOForm.Size = new Size(568, 440);

                            foreach (Control f in pnlShow.Controls)
                                if (f is Form)
                                    if (!(f is frmRptOutstandQO_New)) ((Form)f).Close();

                            pnlShow.Controls.Clear();
                            pnlShow.Controls.Add(aOutQOForm);
                            aOutQOForm.Show();
                            break;

                        case "Delivery Order Outstanding":
                            frmRptOutstandDO_New aOutDOForm = new frmRptOutstandDO_New();
                            // CheckForm close this form;
                            foreach (Form item in Application.OpenForms)
                                if (item is frmRptOutstandDO_New) aOutDOForm = (frmRptOutstandDO_New)item;

                            if (mParameterObjectInfo != null && mParameterObjectInfo is OutDOFormInfo)
                                aOutDOForm.OutDOFormInfo = (OutDOFormInfo)mParameterObjectInfo;

                            aOutDOForm.StartPosition = FormStartPosition.Manual;
                            aOutDOForm.TopLevel = false;
                            aOutDOForm.FormBorderStyle = FormBorderStyle.None;
                            aOutDOForm.Dock = DockStyle.Fill;

                            this.MaximumSize = new Size(1144, mHeight);
                            this.Size = new Size(1144, mHeight);
                            aOutDOForm.MaximumSize = new Size(433, 530);
                            aOutDOForm.Size = new Size(433, 530);

                            foreach (Control f in pnlShow.Controls)
                                if (f is Form)
                                    if (!(f is frmRptOutstandDO_New)) ((Form)f).Close();

                            pnlShow.Controls.Clear();
                            pnlShow.Controls.Add(aOutDOForm);
                            aOutDOForm.Show();
                            break;

                        case "Purchase Order Outstanding":
                            frmRptOutstandPO_New aOutPOForm = new frmRptOutstandPO_New();
                            // CheckForm close this form;
                            foreach (Form item in Application.OpenForms)
                                if (item is frmRptOutstandPO_New) aOutPOForm = (frmRptOutstandPO_New)item;

                            if (mParameterObjectInfo != null && mParameterObjectInfo is OutPOFormInfo)
                                aOutPOForm.OutPOFormInfo = (OutPOFormInfo)mParameterObjectInfo;

                            aOutPOForm.StartPosition = FormStartPosition.Manual;
                            aOutPOForm.TopLevel = false;
                            aOutPOForm.FormBorderStyle = FormBorderStyle.None;
                            aOutPOForm.Dock = DockStyle.Fill;

                            this.MaximumSize = new Size(1144, mHeight);
                            this.Size = new Size(1144, mHeight);
                            aOutPOForm.MaximumSize = new Size(568, 440);
                            aOutPOForm.Size = new Size(568, 440);

                            foreach (Control f in pnlShow.Controls)
                                if (f is Form)
                                    if (!(f is frmRptOutstandPO_New)) ((Form)f).Close();

                            pnlShow.Controls.Clear();
                            pnlShow.Controls.Add(aOutPOForm);
                            aOutPOForm.Show();
                            break;

                        case "Receive Order Outstanding":
                            frmRptOutstandRO_New aOutROForm = new frmRptOutstandRO_New();
                            // CheckForm close this form;
                            foreach (Form item in Application.OpenForms)
                                if (item is frmRptOutstandRO_New) aOutROForm = (frmRptOutstandRO_New)item;

                            // Only this outstanding case wraps the parameter assignment in braces;
                            // its behaviour matches the others.
                            if (mParameterObjectInfo != null && mParameterObjectInfo is OutROFormInfo)
                            {
                                aOutROForm.OutROFormInfo = (OutROFormInfo)mParameterObjectInfo;
                            }
                            aOutROForm.StartPosition = FormStartPosition.Manual;
                            aOutROForm.TopLevel = false;
                            aOutROForm.FormBorderStyle = FormBorderStyle.None;
                            aOutROForm.Dock = DockStyle.Fill;

                            this.MaximumSize = new Size(1144, mHeight);
                            this.Size = new Size(1144, mHeight);
                            aOutROForm.MaximumSize = new Size(443, 530);
                            aOutROForm.Size = new Size(443, 530);

                            foreach (Control f in pnlShow.Controls)
                                if (f is Form)
                                    if (!(f is frmRptOutstandRO_New)) ((Form)f).Close();

                            pnlShow.Controls.Clear();
                            pnlShow.Controls.Add(aOutROForm);
                            aOutROForm.Show();
                            break;
                    }
                    break;

                // Like the outstanding and budget cases, the statement form is given no report
                // code, name or titles, only its parameter object and size.
                case "SOA":
                    frmRptSOA_New aSOAForm = new frmRptSOA_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptSOA_New) aSOAForm = (frmRptSOA_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is SOAFormInfo)
                        aSOAForm.SOAFormInfo = (SOAFormInfo)mParameterObjectInfo;

                    aSOAForm.StartPosition = FormStartPosition.Manual;
                    aSOAForm.TopLevel = false;
                    aSOAForm.FormBorderStyle = FormBorderStyle.None;
                    aSOAForm.Dock = DockStyle.Fill;

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aSOAForm.MaximumSize = new Size(633, 400);
                    aSOAForm.Size = new Size(633, 400);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptSOA_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aSOAForm);
                    aSOAForm.Show();
                    break;

                // The budget form takes BudgetFormInfo and a 500 by 400 size.
                case "BUDG":
                    frmRptBudget_New aBudgetForm = new frmRptBudget_New();
                    // CheckForm close this form;
                    foreach (Form item in Application.OpenForms)
                        if (item is frmRptBudget_New) aBudgetForm = (frmRptBudget_New)item;

                    if (mParameterObjectInfo != null && mParameterObjectInfo is BudgetFormInfo)
                        aBudgetForm.BudgetFormInfo = (BudgetFormInfo)mParameterObjectInfo;

                    aBudgetForm.StartPosition = FormStartPosition.Manual;
                    aBudgetForm.TopLevel = false;
                    aBudgetForm.FormBorderStyle = FormBorderStyle.None;
                    aBudgetForm.Dock = DockStyle.Fill;

                    this.MaximumSize = new Size(1144, mHeight);
                    this.Size = new Size(1144, mHeight);
                    aBudgetForm.MaximumSize = new Size(500, 400);
                    aBudgetForm.Size = new Size(500, 400);

                    foreach (Control f in pnlShow.Controls)
                        if (f is Form)
                            if (!(f is frmRptBudget_New)) ((Form)f).Close();

                    pnlShow.Controls.Clear();
                    pnlShow.Controls.Add(aBudgetForm);
                    aBudgetForm.Show();
                    break;
            }
        }

        /// <summary>
        /// Enter rebuilds the tree from the database and the XML using the current search text,
        /// instead of filtering the nodes already shown. Clearing the box and pressing Enter
        /// therefore brings every node back.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                LoadReportTree();
                // After a non-empty search, every remaining node is expanded so that matches deep
                // in a group are visible.
                if (!string.IsNullOrEmpty(txtSearch.Text))
                    trvReportsView.ExpandAll();
            }
        }
        #endregion

        private void trvReportsView_MouseClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Only left clicks act. A node tagged with a ReportInfo that has a Type is a group and
        /// does nothing. One without a Type is a report and opens through OpenReportForm with its
        /// parent's ReportInfo. All other nodes carry a JALRABEXListItem and open the print dialog
        /// for a database report code. ExpandTreeOnlyOne and SetSelectNode call this handler
        /// directly with made-up event args.
        /// </summary>
        private void trvReportsView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNode oNode = e.Node;
                if (oNode != null)
                {
                    if (oNode.Tag is ReportInfo)
                    {
                        ReportInfo info = (ReportInfo)oNode.Tag;

                        if (!string.IsNullOrEmpty(info.Type))
                        {
                        }
                        else
                        {
                            //Display Report
                            string aReportCode = string.Empty;//click to generate report
                            // A report node at the root has no parent ReportInfo, so clicking it
                            // opens nothing.
                            if (oNode.Parent != null && oNode.Parent.Tag is ReportInfo)
                            {
                                ReportInfo aParentInfo = (ReportInfo)oNode.Parent.Tag;
                                aReportCode = aParentInfo.Code;
                                aReportCode += info.Code;
                                Point aPoint = new Point(this.Location.X + this.Width, this.Location.Y);
                                // OpenReportForm switches on the parent's Type, so the parent
                                // node, not the clicked node, decides which form appears.
                                OpenReportForm(aParentInfo, info);
                            }
                        }
                    }
                    else
                    {
                        JALRABEXListItem res = (JALRABEXListItem)oNode.Tag;
                        // Database form headers are tagged with value 0 and report rows with 1, so
                        // only report rows open the print dialog. Every node in the tree without a
                        // ReportInfo Tag carries a JALRABEXListItem, which keeps the cast valid.
                        if (res != null && res.Value != 0)
                        {
                            // An empty report code opens nothing.
                            if (res.Text != "")
                            {
                                // Only the first open frmRptDialog found is closed before a fresh
                                // one is built for the new code.
                                foreach (Form item in Application.OpenForms)
                                {
                                    if (item is frmRptDialog)
                                    {
                                        item.Close();
                                        break;
                                    }
                                }
                                frmRptDialog aRptDialog = new frmRptDialog(res.Text);
                                // The dialog is made 15 pixels taller than its designed size; for
                                // example, a height of 400 becomes 415.
                                aRptDialog.Size = new Size(aRptDialog.Size.Width, aRptDialog.Size.Height + 15);
                                aRptDialog.StartPosition = FormStartPosition.Manual;
                                aRptDialog.TopLevel = false;
                                aRptDialog.FormBorderStyle = FormBorderStyle.None;
                                aRptDialog.Dock = DockStyle.Fill;
                                aRptDialog.Text = "Report Printing [" + oNode.Text + "]";

                                this.MaximumSize = new Size(1144, mHeight);
                                this.Size = new Size(1144, mHeight);

                                // Unlike OpenReportForm, this path removes the forms already in
                                // the panel with Clear without closing them.
                                pnlShow.Controls.Clear();
                                pnlShow.Controls.Add(aRptDialog);

                                aRptDialog.Show();
                                aRptDialog.HideCancel();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes every open form whose exact type is in IsReportForm's list, including those in
        /// pnlShow and any open elsewhere. It then passes this form's Name to MenuTextStatus.
        /// </summary>
        private void frmRptReports_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forms are collected first and closed afterwards, because closing a form removes it
            // from Application.OpenForms and would break the enumeration.
            List<Form> lstToClose = new List<Form>();
            foreach (Form item in Application.OpenForms)
                if (IsReportForm(item.GetType()))
                    lstToClose.Add(item);

            foreach (Form item in lstToClose)
                item.Close();

            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

              /// <summary>
              /// Returns true only when the type is exactly one of the listed form classes.
              /// List.Contains compares Type objects for equality, so a subclass of a listed form
              /// does not match. The list is rebuilt on every call.
              /// </summary>
              private bool IsReportForm(Type aOpenFormType)
        {
            bool IsRptForm = false;
            List<Type> lstForm = new List<Type>();
            lstForm.Add(typeof(frmRptAge_New));
            lstForm.Add(typeof(frmRptBank_New));
            lstForm.Add(typeof(frmRptBS_New));
            lstForm.Add(typeof(frmRptBudget_New));
            lstForm.Add(typeof(frmRptCashFlow_New));
            lstForm.Add(typeof(frmRptGL_New));
            lstForm.Add(typeof(frmRptGST_MY_New));
            lstForm.Add(typeof(frmRptGSTAnalysis_New));
            lstForm.Add(typeof(frmRptJob_New));
            lstForm.Add(typeof(frmRptLedger_New));
            lstForm.Add(typeof(frmRptOutstandDO_New));
            lstForm.Add(typeof(frmRptOutstandPO_New));
            lstForm.Add(typeof(frmRptOutstandQO_New));
            lstForm.Add(typeof(frmRptOutstandRO_New));
            lstForm.Add(typeof(frmRptPL_New));
            lstForm.Add(typeof(frmRptSOA_New));
            lstForm.Add(typeof(frmRptStock_New));
            lstForm.Add(typeof(frmRptStockTrans_New));
            lstForm.Add(typeof(frmRptTB_New));
            lstForm.Add(typeof(frmRptWIP_New));
            lstForm.Add(typeof(frmRptDialog));

            if (lstForm.Contains(aOpenFormType))
                return true;

            return IsRptForm;
        }
    }
}
