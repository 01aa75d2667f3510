/*
 * Runs the multi-level chart of accounts editor. A hidden TreeView (treeList) is filled as a
 * catalogue of active accounts. treeML holds the group hierarchy, and mXmlDocument mirrors it with
 * one element per group, keyed by the tree node's Name, whose Chart children are the accounts
 * assigned to that group. The content list (lstView) shows the Chart children of the selected
 * group, while lstViewTreeList2 lists catalogue accounts and hides, or marks in red, those already
 * found in mXmlDocument. Drags, double-clicks and menu commands edit mXmlDocument first and then
 * rebuild the lists from it. On save, the tree is walked in display order and each group's
 * accounts are pulled from the mirror into one XML string; FormShow rebuilds tree and mirror from
 * that string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Xml;
using System.Drawing.Drawing2D;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmMLChart : JALRABEXFormBase
    {
        #region Custom Code
        /// <summary>
        /// Business object for the record being edited. FormShow loads it by CurrentId,
        /// FormMoveToDataClass fills it from the screen, and ItemInsert, ItemUpdate and ItemDelete
        /// write it while holding the database token.
        /// </summary>
        MLChart BOreg;
        private TreeNode mSelectedNode;
        /// <summary>
        /// Items captured when a drag starts in lstViewTreeList2. The same list object is passed to
        /// DoDragDrop, and the drop handlers read it back through the data's first format.
        /// </summary>
        private List<ListViewItem> mSelectedListViewTreeList;
        /// <summary>
        /// Items captured when a drag starts in lstView, handed to DoDragDrop the same way as the
        /// available-list selection.
        /// </summary>
        private List<ListViewItem> mSelectedListViewItemList;
        /// <summary>
        /// Source of the drag in progress: "SelfDrag" (set on any mouse press in treeML),
        /// "ListView" or "ListViewTree" (set just before the blocking DoDragDrop call and cleared
        /// after it), or "TreeView". Drop and drag-enter handlers branch on this value rather than
        /// on the data format.
        /// </summary>
        private string mDragDropComeFrom;
        /// <summary>
        /// Mirror of treeML. The root element is named "tRoot" like the root tree node, and each
        /// group is an element named after its tree node's Name ("Group1", "Group2", ...). Chart
        /// elements carry Name (the account code) and Description ("code - description") and record
        /// which accounts belong to which group. The whole document is replaced by FormClear, both
        /// standard-build methods, ConvertXMLtoTreeNodeDragDrop and ReGenerateXmlDocument.
        /// </summary>
        private XmlDocument mXmlDocument;
        /// <summary>
        /// Starting capacity of the NewNodeMap builder.
        /// </summary>
        private const int MAPSIZE = 128;
        /// <summary>
        /// Drop position last accepted by treeML_DragOver, written as child indexes from the top of
        /// treeML joined by '|'. For example, "0|2|0" is the first child of tRoot's third child.
        /// Empty means the pointer is not over a valid spot.
        /// </summary>
        private string NodeMap;
        /// <summary>
        /// Held true by FormShow while a record loads, so ChartName.Code does not rebuild the
        /// available list for every account; FormShow refreshes it once at the end.
        /// </summary>
        public bool isLoading = false;
        /// <summary>
        /// Candidate drop position rebuilt on each drag-over. SetMapsEqual copies it into NodeMap
        /// only when it differs, so the marker is redrawn only when the spot changes.
        /// </summary>
        private StringBuilder NewNodeMap = new StringBuilder(MAPSIZE);
        /// <summary>
        /// Set briefly by lstViewTreeList2_MouseDown so that the group selection it triggers makes
        /// ShowListViewByName select this account in lstView. Both fields are reset right after.
        /// </summary>
        private bool mIsUsedSelected = false;
        private string mUsedSelectedNodeName = string.Empty;

        /// <summary>
        /// Property-grid converter for GroupName.Category. It offers an exclusive dropdown: an
        /// empty entry followed by each category's text from CurrentAccess.CategoryList, leaving
        /// out the category whose value is "70".
        /// </summary>
        public class ChartCategoryConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> strlist = new List<string>();
                strlist.Add("");

                foreach (JALRABEXListItemString strItem in CurrentAccess.CategoryList)
                {
                    if (strItem.Value != "70")
                        strlist.Add(strItem.Text);
                }
                return new StandardValuesCollection(strlist);
            }
        }
        #endregion Custom Code

        #region GroupName Class
        /// <summary>
        /// Tag object of a group node in treeML, and the object that the group dialog and property
        /// grid edit. It keeps the node text as "[]code - description"; ShowListViewByName strips
        /// the two-character "[]" prefix again for the path label. tv is static and points at the
        /// hidden account catalogue for every instance.
        /// </summary>
        public class GroupName
        {
            public TreeNode tNode;
            public static TreeView tv;

            private string categorycode = "";
            private string category = "";
            private string code = "";
            private string description = "";

            public GroupName(TreeNode tNode)
            {
                this.tNode = tNode;
                this.tNode.Text = "[]New Group";
            }

            /// <summary>
            /// Returns the stored category code. The tree serialisers write it to the Category
            /// attribute.
            /// </summary>
            public String getCategoryCode()
            {
                return categorycode;
            }

            /// <summary>
            /// Stores the code and looks up its display text. When several entries share the code,
            /// the last one wins; when none matches, the previous text is kept.
            /// </summary>
            public void setCategoryCode(string sCode)
            {
                categorycode = sCode;
                foreach (JALRABEXListItemString item in JALRABEX.Utility.CurrentAccess.CategoryList)
                    if (item.Value == sCode)
                        category = item.Text;
            }

            /// <summary>
            /// Only groups directly under tRoot hold their own category. The getter makes the
            /// property editable for those and read-only for deeper groups, then returns the
            /// category of the top-level ancestor, so a nested group shows its root group's value.
            /// The setter stores the text and maps it back to a code, leaving the code empty when
            /// no category text matches.
            /// </summary>
            [TypeConverter(typeof(ChartCategoryConverter))]
            [ReadOnly(true)]
            public string Category
            {
                get
                {
                    // The ReadOnlyAttribute instance comes from TypeDescriptor's metadata for the
                    // class rather than from this object, so its flag is set again on every read
                    // to suit the group being shown.
                    PropertyDescriptor descriptor = TypeDescriptor.GetProperties(GetType())["Category"];
                    ReadOnlyAttribute attribute = (ReadOnlyAttribute)descriptor.Attributes[typeof(ReadOnlyAttribute)];
                    // Two private field names are tried in turn, so the flag is found under
                    // whichever name the runtime's ReadOnlyAttribute uses.
                    System.Reflection.FieldInfo fieldToChange = attribute.GetType().GetField("isReadOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Read-only unless the parent is tRoot. tNode must be attached to the tree, or
                    // this dereference fails.
                    fieldToChange.SetValue(attribute, tNode.Parent.Name != "tRoot");

                    // Climbs until the parent is tRoot or the top is reached. That node is the
                    // top-level group whose tag supplies the category.
                    TreeNode pNode = tNode;
                    while (pNode.Parent != null && pNode.Parent.Name != "tRoot") pNode = pNode.Parent;
                    return ((GroupName)pNode.Tag).category;
                }
                set
                {
                    category = value;

                    categorycode = "";
                    // Matches by display text; the first match wins and its value becomes the
                    // code.
                    foreach (JALRABEXListItemString item in JALRABEX.Utility.CurrentAccess.CategoryList)
                    {
                        if (item.Text == category)
                        {
                            categorycode = item.Value;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// The setter trims the value. When the code changes, it rewrites the node text and
            /// patches the group path shown in the catalogue entries of every ChartName below this
            /// group. The node must already sit under tRoot, because the walk up stops only at a
            /// node named "tRoot".
            /// </summary>
            public string Code
            {
                get
                {
                    return code;
                }
                set
                {
                    string oldCode = code;
                    code = value.Trim();
                    if (oldCode != code)
                    {
                        // allParentsCode collects ancestor codes, each followed by '/'. With
                        // ancestors A then B and a change from X to Y, oldPath is "/A/B/X" and
                        // newPath is "/A/B/Y".
                        string allParentsCode = "";
                        tNode.Text = "[]" + code + " - " + description;

                        TreeNode pNode = this.tNode.Parent;
                        while (pNode.Name != "tRoot")
                        {
                            allParentsCode = ((GroupName)pNode.Tag).Code + "/" + allParentsCode;
                            pNode = pNode.Parent;
                        }

                        string oldPath = "/" + allParentsCode + oldCode;
                        string newPath = "/" + allParentsCode + code;
                        // Collects ChartName tags from this group and all groups nested in it.
                        // Each tag carries a 1-based iIndex into the catalogue tv.
                        List<ChartName> chartList = getListChartName(tNode);
                        foreach (ChartName child in chartList)
                        {
                            // iIndex is 1-based, so the catalogue node is at iIndex - 1.
                            TreeNode aNode = tv.Nodes[child.iIndex - 1];
                            int index = aNode.Text.IndexOf(oldPath);
                            // The old path is cut out of the catalogue text at the position where
                            // it was found, and the new path is spliced in.
                            aNode.Text = aNode.Text.Substring(0, index - 1) + newPath + aNode.Text.Substring(index + oldPath.Length);
                        }
                    }
                }
            }

            /// <summary>
            /// The value is trimmed, then the node text is rebuilt from the current code and this
            /// description.
            /// </summary>
            public string Description
            {
                get
                {
                    return description;
                }
                set
                {
                    description = value.Trim();
                    tNode.Text = "[]" + code + " - " + description;
                }
            }

            /// <summary>
            /// Depth-first collection of ChartName tags under tNode. Group nodes are recursed into;
            /// other and untagged nodes are skipped.
            /// </summary>
            private List<ChartName> getListChartName(TreeNode tNode)
            {
                List<ChartName> lstChart = new List<ChartName>();
                getListChartNameChild(lstChart, tNode);
                return lstChart;
            }

            private void getListChartNameChild(List<ChartName> lstChart, TreeNode tNode)
            {
                foreach (TreeNode node in tNode.Nodes)
                {
                    if (node.Tag is GroupName) getListChartNameChild(lstChart, node);
                    else if (node.Tag is ChartName) lstChart.Add((ChartName)node.Tag);
                }
            }
        }
        #endregion GroupName Class


        #region ChartName Class
        /// <summary>
        /// Tag object of an account placed directly in treeML. The static frm lets the Code setter
        /// refresh the available list on the owning form. The static tv is the catalogue whose
        /// entries the setter claims and releases.
        /// </summary>
        public class ChartName
        {
            private TreeNode tNode;
            private JALRABEXListItemString code;
            public static TreeView tv;
            public static frmMLChart frm;
            /// <summary>
            /// 1-based position of the claimed catalogue node in tv; 0 means no account is claimed.
            /// </summary>
            public int iIndex = 0;

            /// <summary>
            /// Sets the node text to "New Account" until a code is assigned.
            /// </summary>
            public ChartName(TreeNode tNode)
            {
                this.tNode = tNode;
                this.tNode.Text = "New Account";
            }
            public ChartName()
            {
            }

            /// <summary>
            /// Edited through ChartCodeList's dropdown of active accounts.
            /// </summary>
            [TypeConverter(typeof(ChartCodeList))]
            public JALRABEXListItemString Code
            {
                get
                {
                    return code;
                }
                set
                {
                    // The entry for the previous code is released before the entry for the new one
                    // is claimed. Each treeList tag is a JALRABEXListItem whose Value counts how
                    // many ChartName nodes use that account.
                    JALRABEXListItemString temp = new JALRABEXListItemString("", "");
                    if (code != null) temp = code;
                    code = value;

                    if (temp != code)
                    {
                        // Releases the account claimed before: its counter drops by one, and its
                        // catalogue text loses the group path.
                        if (iIndex > 0)
                        {
                            TreeNode tRoot = tv.Nodes[iIndex - 1];
                            ((JALRABEXListItem)tRoot.Tag).Value--;
                            tRoot.Text = temp + ": N/A ";
                        }
                        // An empty code claims nothing and clears the link.
                        if (code.Value == "")
                        {
                            iIndex = 0;
                        }
                        else
                        {
                            // Finds the catalogue node whose tag, turned into a string, equals the
                            // account code.
                            foreach (TreeNode aNode in tv.Nodes)
                            {
                                if (aNode.Tag + "" == code.Value)
                                {
                                    // A local that shadows the field and holds the counter plus
                                    // one. A counter of 0 gives 1, so the account is free and is
                                    // claimed. A counter of 1 gives 2: the old count is written
                                    // back, the code is cleared, and the user is told the account
                                    // is taken.
                                    int iIndex = ((JALRABEXListItem)aNode.Tag).Value + 1;
                                    if (iIndex > 1)
                                    {
                                        ((JALRABEXListItem)aNode.Tag).Value = iIndex - 1;
                                        code = new JALRABEXListItemString("", "");
                                        this.iIndex = 0;
                                        JALRABEXMessageBox.Show("Account Code has already been use");
                                    }
                                    else
                                    {
                                        ((JALRABEXListItem)aNode.Tag).Value++;
                                        // Builds the group path from tRoot down, such as "/A/B"
                                        // for groups A then B, or "/" directly under the root, and
                                        // shows it in the catalogue text.
                                        TreeNode pNode = tNode.Parent;
                                        string allParentsCode = "";
                                        while (pNode.Name != "tRoot")
                                        {
                                            allParentsCode = "/" + ((GroupName)pNode.Tag).Code + allParentsCode;
                                            pNode = pNode.Parent;
                                        }
                                        if (allParentsCode == "") allParentsCode = "/";
                                        aNode.Text = code.Value + " - " + JALRABEXUtility.getChartDescription(code.Value) + ": " + allParentsCode;
                                        // Links this node to the claimed catalogue entry by its
                                        // 1-based position.
                                        this.iIndex = aNode.Index + 1;
                                    }
                                }
                            }
                        }

                        // The node shows the account's code and description from the chart buffer.
                        // If the lookup throws, the node falls back to "New Account".
                        try
                        {
                            DataRow dr = CurrentAccess.buffer.bfChart.getRowByPK(code.Value);
                            tNode.Text = dr["sChartCode"] + " - " + dr["sChartDescription"];
                        }
                        catch
                        {
                            tNode.Text = "New Account";
                        }

                        // Skipped during FormShow, which refreshes the available list once at the
                        // end.
                        if (!frm.isLoading) frm.refreshList2();
                    }
                }
            }
        }
        #endregion ChartName Class

        #region DragDropChartName Class
        /// <summary>
        /// Tag object of each item in lstView and lstViewTreeList2, and the object shown in the
        /// property grid. Changing Code renames the list item and rewrites the Name and Description
        /// attributes of the Chart elements in its document that carried the old code, keeping the
        /// content list and mXmlDocument in step. Items in the available list get a new, empty
        /// document, so editing them changes no assignment.
        /// </summary>
        public class DragDropChartName
        {
            private XmlDocument mXmlDocument;
            private ListViewItem mListViewItem;
            private JALRABEXListItemString code;
            private string description;
            private List<XmlNode> mOldList = new List<XmlNode>();
            public static frmMLChart frm;

            /// <summary>
            /// The field is set before the property so the setter has a current code to compare
            /// with. The setter then runs with the same value: it reloads the description from the
            /// chart buffer, replaces the item text with "code - description", and in a bound
            /// document rewrites the matching Chart elements' Description to that text.
            /// </summary>
            public DragDropChartName(ListViewItem aListViewItem, XmlDocument aXmlDocument)
            {
                mXmlDocument = aXmlDocument;
                mListViewItem = aListViewItem;
                code = new JALRABEXListItemString(mListViewItem.Name, mListViewItem.Text);
                Code = new JALRABEXListItemString(mListViewItem.Name, mListViewItem.Text);
            }

            [TypeConverter(typeof(ChartCodeList))]
            public JALRABEXListItemString Code
            {
                get
                {
                    return code;
                }
                // A new code is refused with a message when another Chart element already uses it.
                // Elements that carry the current code are not counted, so assigning the same
                // value again is allowed.
                set
                {
                    bool isAlreadyUse = false;
                    XmlNodeList xnList = mXmlDocument.GetElementsByTagName("Chart");
                    foreach (XmlNode node in xnList)
                    {
                        if (node.Attributes["Name"].Value.ToString() == value.Value.ToString() && node.Attributes["Name"].Value.ToString() != code.Value.ToString()) {
                            isAlreadyUse = true;
                            break;
                        }
                    }
                    if (isAlreadyUse) JALRABEXMessageBox.Show("Account Code has already been use");
                    else
                    {
                        // Records the elements that carry the old code before it changes, so they
                        // can be renamed once the new account is found.
                        mOldList = new List<XmlNode>();
                        foreach (XmlNode node in xnList)
                        {
                            if (node.Attributes["Name"].Value.ToString() == code.Value.ToString()) mOldList.Add(node);
                        }
                        code = value;
                    }

                    // Runs even when the code was refused, so a refusal displays the unchanged
                    // account again.
                    try
                    {
                        DataRow dr = CurrentAccess.buffer.bfChart.getRowByPK(code.Value);
                        mListViewItem.Name = code.Value;
                        mListViewItem.Text = dr["sChartCode"] + " - " + dr["sChartDescription"];
                        Description = dr["sChartDescription"] + "";
                        // Switches the recorded elements to the new code and the item's display
                        // text.
                        foreach (XmlNode node in mOldList)
                        {
                            node.Attributes["Name"].Value = code.Value;
                            node.Attributes["Description"].Value = mListViewItem.Text;
                        }
                        
                    }
                    catch
                    {
                        // If the account lookup throws, only the item text changes; Name,
                        // Description and the XML elements are left as they were.
                        mListViewItem.Text = "New Account";
                    }
                }
            }

            [Browsable(false)]
            public string Description
            {
                get
                {
                    return description;
                }
                set
                {
                    description = value;
                }
            }
        }
        #endregion DragDropChartName Class

        #region ChartCodeList
        /// <summary>
        /// Converter behind the Code property of ChartName and DragDropChartName. It offers an
        /// exclusive dropdown of account items, each with the bare code as Value and "code -
        /// description" as Text.
        /// </summary>
        public class ChartCodeList : ListItemConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<JALRABEXListItemString> list = new List<JALRABEXListItemString>();

                // Lists active accounts only: an account flagged inactive in jalrabexCheque for
                // the current company is left out, and so is category "70". Single quotes in the
                // company code are doubled before it goes into the literal. The query runs each
                // time the list is built.
                string query = "SELECT jalrabexChart.sChartCode, jalrabexChart.sChartDescription FROM jalrabexChart ";
                query += "LEFT OUTER JOIN ( ";
                query += "SELECT sChartCode, sDescription, isInactive FROM jalrabexCheque WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' ";
                query += ")a ON a.sChartCode = jalrabexChart.sChartCode ";
                query += "WHERE ISNULL(a.isInactive, 0) = 0 AND jalrabexChart.sCategoryCode <> '70'";
                query += "ORDER BY jalrabexChart.sChartCode ";
                DataTable dtList = JALRABEXUtility.getDataTable(query, false);
                // Items take the same shape that ListItemConverter.ConvertFrom produces, so a
                // chosen entry and typed text both give a bare code as Value.
                foreach (DataRow dr in dtList.Rows) list.Add(new JALRABEXListItemString(dr["sChartCode"] + "", dr["sChartCode"] + " - " + dr["sChartDescription"]));
                return new StandardValuesCollection(list);
            }
        }
        #endregion ChartCodeList

        #region ListItemConverter
        /// <summary>
        /// Converts between JALRABEXListItemString and the text shown in the property grid.
        /// </summary>
        public class ListItemConverter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(string)) return true;
                return base.CanConvertFrom(context, sourceType);
            }
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                // The text is split at '-'. The first part, trimmed, becomes the code, and the
                // whole text becomes the display text, so "1000 - Cash" gives Value "1000" and
                // Text "1000 - Cash". A code that itself contains '-' keeps only what comes before
                // the first one.
                if (value is string)
                {
                    string[] v = ((string)value).Split(new char[] { '-' });
                    return new JALRABEXListItemString(v[0].Trim(), value.ToString());
                }
                return base.ConvertFrom(context, culture, value);
            }
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                // Null shows as an empty string. For string output the description is looked up
                // again, so the shown text follows the current chart data rather than the stored
                // Text.
                if (value == null) return "";
                else
                {
                    string code = ((JALRABEXListItemString)value).Value;
                    if (destinationType == typeof(string)) return code + " - " + JALRABEXUtility.getChartDescription(code);
                    return base.ConvertTo(context, culture, value, destinationType);
                }
            }
        }
        #endregion ListItemConverter

        #region Variable / Constructor

        public frmMLChart()
        {
            InitializeComponent();
        }

        #endregion Variable / Constructor

        #region Behaviour event

        /// <summary>
        /// Without the enhanced licence, a message is shown and Close is queued with BeginInvoke,
        /// so it runs after Load returns; the setup below still runs first.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            if (!JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
            {
                System.Windows.Forms.MessageBox.Show("This is Enhanced Version module.");
                this.BeginInvoke(new MethodInvoker(() => { this.Close(); }));
            }
            this.Cursor = Cursors.WaitCursor;

            // FormInit creates BOreg, sets the static links of the tag classes and builds the
            // category checklist before the base form is initialised.
            FormInit();
            InitialiseFormBase("MLChart", "", JALRABEXFormBase.FormReportTypeEnum.None, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }
        #endregion Behaviour event

        #region ccTrxSetupForm Event

        /// <summary>
        /// The static tv and frm fields are shared by every instance of the tag classes, so they
        /// point at the controls of the form initialised most recently.
        /// </summary>
        private void FormInit()
        {
            BOreg = new MLChart(CurrentAccess.cnPublic);

            btnStandard.Initialise(JALRABEXScreenLayout.isSmallButton);            
            btnStandardZeroLevel.Initialise(JALRABEXScreenLayout.isSmallButton);
            if (JALRABEXScreenLayout.isSmallButton)
            {
                btnStandard.Text = "Std 0 Lvl";
                btnStandardZeroLevel.Text = "Std 1 Lvl";
            }

            // Both tag classes see the hidden catalogue: ChartName claims and releases entries in
            // it, and GroupName rewrites the paths shown in them.
            ChartName.tv = treeList;
            GroupName.tv = treeList;
            ChartName.frm = this;
            DragDropChartName.frm = this;

            this.DisplayString = "Multi-Level Chart";
            this.UpdateString = "";
            this.mSelectedNode = new TreeNode();
            this.mDragDropComeFrom = string.Empty;
            // The root element is named "tRoot" to match the root node in treeML. Group elements
            // are found by the tree node's Name, so the two names must agree.
            this.mXmlDocument = new XmlDocument();
            this.mSelectedListViewItemList = new List<ListViewItem>();
            this.mSelectedListViewTreeList = new List<ListViewItem>();
            XmlElement root = mXmlDocument.CreateElement("tRoot");
            this.mXmlDocument.AppendChild(root);

            // Every category starts checked, so the first catalogue load covers all listed
            // categories.
            CreateCategoryCheckList();
            chkShowAll.Checked = false;
        }

        /// <summary>
        /// Fills the checklist from CurrentAccess.CategoryList with each item checked. The items
        /// are the JALRABEXListItemString objects themselves, and their Value is later joined into
        /// the catalogue query.
        /// </summary>
        private void CreateCategoryCheckList()
        {
            this.chkCategoryList.Items.Clear();
            JALRABEXListItemString[] aList = CurrentAccess.CategoryList;
            foreach (JALRABEXListItemString item in aList) this.chkCategoryList.Items.Add(item, true);
        }

        /// <summary>
        /// Fills the record browser grid with the ML charts matching the search filter, newest id
        /// first. The width list lines up with the dataset columns, so Id and Description get width
        /// 0 and only Code shows, at 150.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string whereCustom = "";
            whereCustom = getSearchWhere(whereCustom); 

            MLChart BO = new MLChart(CurrentAccess.cnPublic);
            BO.OrderByFilter = MLChartDC.OrderByFilters.VALNOLIAOrderByCustom; BO.VALNOLIAOrderByCustom = "iMLChart_id DESC";
            if (whereCustom != "")
            {
                BO.WhereFilter = MLChartDC.WhereFilters.VALNOLIAWhereCustom;
                BO.VALNOLIAWhereCustom = whereCustom;
            }
            BO.Open(false);

            DataSet dsList = JALRABEXUtility.createDataSet(new string[] { "Id", "Code", "Description" });
            while (BO.Read())
            {
                DataRow dr = dsList.Tables[0].Rows.Add();
                dr["Id"] = BO.iMLChart_id;
                dr["Code"] = BO.sMLChartCode;
                dr["Description"] = BO.sMLChartDescription;
            }

            List<int> lstGridWidth = new List<int>();
            lstGridWidth.Add(0);   //Id
            lstGridWidth.Add(150);    //Code
            lstGridWidth.Add(0);  //Description
            this.FillGrdList(dsList, lstGridWidth);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }

        /// <summary>
        /// Resets the editor to an empty chart. It clears both text boxes, rebuilds the catalogue
        /// from the checked categories, empties the groups and the content list, and starts a new
        /// mirror document so no account counts as used. refreshList2 comes last so the available
        /// list is built against the empty document.
        /// </summary>
        protected override void FormClear()
        {
            this.txtCode.Text = "";
            this.txtDesc.Text  = "";

            this.treeML.Nodes["tRoot"].Nodes.Clear();
            this.LoadNewChartList();
            this.treeML.ExpandAll();
            this.ucAuditInfo.fillInfo("", "", "", "");

            this.lstView.Clear();
            this.treeML.Nodes["tRoot"].Nodes.Clear();
            mXmlDocument = new XmlDocument();
            XmlElement root = mXmlDocument.CreateElement("tRoot");
            this.mXmlDocument.AppendChild(root);

            this.refreshList2();
        }

        /// <summary>
        /// Loads the record for CurrentId and rebuilds the editor from its stored XML. isLoading
        /// stays true throughout so ChartName code changes do not refresh the available list one by
        /// one.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // Log and Import modes show a message and return false without touching the
                    // editor.
                    BOreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            isLoading = true;

            txtCode.Text = BOreg.sMLChartCode;
            txtDesc.Text = BOreg.sMLChartDescription;

            // Tree nodes, content list and catalogue are reset before the XML is read, because
            // group node names are numbered from the groups already in the tree.
            this.treeML.Nodes["tRoot"].Nodes.Clear();
            this.lstView.Clear();
            this.LoadNewChartList();

            // Rebuilds the group nodes and a new mirror document, with each group's accounts as
            // Chart elements.
            ConvertXMLtoTreeNodeDragDrop(BOreg.sMLChartXml);

            this.ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

            this.treeML.ExpandAll();
            UpdateTreeViewImage(this.treeML.Nodes["tRoot"]);

            // Selecting the root lists the accounts assigned directly to it. ShowListViewByName is
            // also called directly, so the list is filled even if AfterSelect does not fire.
            this.treeML.SelectedNode = this.treeML.Nodes["tRoot"];
            ShowListViewByName(this.treeML.Nodes["tRoot"]);

            propertyGrid1.SelectedObject = null;

            // If Show All was on, clearing it fires CheckStateChanged, which rebuilds the
            // catalogue and the available list.
            chkShowAll.Checked = false;

            this.refreshList2();
            this.isLoading = false;
            return true;
        }

        /// <summary>
        /// Update the Tree Image of aNode and its child
        /// </summary>
        /// <param name="aNode">Select node to be update</param>
        private void UpdateTreeViewImage(TreeNode aNode)
        {
            // Groups with children get the expanded image and leaves get the plain group image.
            // The node passed in, including the root, is updated too.
            if (aNode.Nodes.Count > 0)
            {
                aNode.ImageKey = "Expand Group.png";
                aNode.SelectedImageKey = "Expand Group.png";
            }
            else
            {
                aNode.ImageKey = "Group.png";
                aNode.SelectedImageKey = "Group.png";
            }

            foreach (TreeNode childNode in aNode.Nodes) UpdateTreeViewImage(childNode);
        }

        protected override bool FormValidate()
        {
            //-- Mandatory checking --//
            if (txtCode.Text == "" || txtDesc.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");
            else if (ContainDuplicateCode()) return false;

            return true;
        }

        /// <summary>
        /// Collects codes from the tree in depth-first order and reports the first repeat: groups
        /// coded A, B, A give "Duplicate Code: A". Group codes and ChartName account codes share
        /// one list, so a group coded like an account also counts. Accounts held in mXmlDocument
        /// are not walked here; drops are checked against it with IsAlreadyUsed.
        /// </summary>
        private bool ContainDuplicateCode()
        {
            List<string> lstCode = new List<string>();
            List<string> checkCode = new List<string>();
            getTreeViewCodeList(this.treeML.Nodes["tRoot"], lstCode);
            foreach (string code in lstCode)
            {
                if (checkCode.Contains(code))
                {
                    JALRABEXMessageBox.Show("Duplicate Code: " + code + Environment.NewLine + "Please make sure that there is no duplicate code");
                    return true;
                }
                checkCode.Add(code);
            }
            return false;
        }

        /// <summary>
        /// Adds each group's code before descending into it, and each ChartName's code value.
        /// Untagged nodes add nothing.
        /// </summary>
        private void getTreeViewCodeList(TreeNode tNode, List<string> lstCode)
        {
            foreach (TreeNode node in tNode.Nodes)
            {
                if (node.Tag is GroupName)
                {
                    lstCode.Add(((GroupName)node.Tag).Code);
                    getTreeViewCodeList(node, lstCode);
                }
                else if (node.Tag is ChartName) lstCode.Add(((ChartName)node.Tag).Code.Value);
            }
        }

        /// <summary>
        /// Insert stamps are set when adding a record; update stamps are set on every save. The
        /// stored XML is the group hierarchy from ConvertTreeNodetoXMLDragDrop, followed by the
        /// accounts assigned directly to tRoot, which live as Chart children of the XML root
        /// element.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sMLChartCode = txtCode.Text;
            BOreg.sMLChartDescription = txtDesc.Text;

            string strXML = ConvertTreeNodetoXMLDragDrop(treeML.Nodes["tRoot"], "");
            XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName("tRoot");
            // GetElementsByTagName("tRoot") yields the root element. Its direct Chart children are
            // appended here, because accounts inside groups were already written by the tree walk.
            foreach (XmlNode node in nodeLst)
            {
                foreach (XmlNode cNode in node)
                {
                    // Saved accounts keep only the code. Their descriptions are looked up again
                    // when the record is loaded.
                    if (cNode.Name == "Chart") strXML = strXML + "<Chart Code=\"" + JALRABEXUtility.convertStringtoXML(cNode.Attributes["Name"].Value) + "\" />";
                }
            }
            BOreg.sMLChartXml = strXML;

            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // The code box is editable for new and copied records and locked when editing, so a
            // saved code is not changed in place.
            this.txtCode.Enabled = true;
            this.txtCode.Focus();
            this.txtCodeSearch.initilise();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            this.txtCode.Enabled = true;
            // A copy starts with no audit info of its own.
            this.ucAuditInfo.fillInfo("", "", "", "");
            this.txtCode.Focus();
            this.txtCodeSearch.initilise();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            this.txtCode.Enabled = false;
            this.txtDesc.Focus();
            this.txtCodeSearch.initilise();
        }

        /// <summary>
        /// The database token is released on success and in the catch block, so a failed delete
        /// does not leave it held. base.ItemDelete runs only after the user confirms and the delete
        /// succeeds.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BOreg.DeleteByPK(CurrentId);
                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }

        }

        /// <summary>
        /// A new row starts with concurrency id 1. LastId is taken from BOreg after Insert, and the
        /// token is released on both paths.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                JALRABEXDataBaseToken.releaseDataBaseToken();
                this.LastId = BOreg.iMLChart_id;
                return true;
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// The stored row is reloaded into BOtmp, and UpdateByPK runs only when compareDCObjSame
        /// reports a difference. LastId is set either way.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                MLChart BOtmp = new MLChart(CurrentAccess.cnPublic);
                BOtmp.LoadByPK(BOreg.iMLChart_id);

                if (!JALRABEXUtility.compareDCObjSame(BOtmp, BOreg))
                    BOreg.UpdateByPK(BOreg.iMLChart_id);
                
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BOreg.iMLChart_id;
                return true;
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }
        #endregion ccTrxSetupForm Event

        #region Tree View Code

        /// <summary>
        /// Convert xml string to tree view node
        /// </summary>
        /// <param name="sText">xml string</param>
        private void ConvertXMLtoTreeNodeDragDrop(string sText)
        {
            // The stored string holds several top-level elements, so it is wrapped in <XML> to
            // parse as one document. An empty or null string becomes "<XML></XML>" and loads no
            // groups; badly formed text makes LoadXml throw.
            string sXML = "<XML>" + sText + "</XML>";

            XmlDocument xmlD = new XmlDocument();
            xmlD.LoadXml(sXML);

            // A new mirror document is started so elements from a record shown earlier cannot
            // match the new group names.
            mXmlDocument = new XmlDocument();
            XmlElement root = mXmlDocument.CreateElement("tRoot");
            this.mXmlDocument.AppendChild(root);

            this.loadXmlTreeNodeDragDrop(xmlD.ChildNodes[0], this.treeML.Nodes["tRoot"], "/");
        }

        /// <summary>
        /// load xml node to tree view node
        /// </summary>
        /// <param name="xNode">xml node</param>
        /// <param name="tNode">tree view node</param>
        /// <param name="sCodePath">code path</param>
        private void loadXmlTreeNodeDragDrop(XmlNode xNode, TreeNode tNode, string sCodePath)
        {
            // Groups become tree nodes plus mirror elements. Accounts are recorded as Chart
            // elements under the current group's element and get no tree node.
            foreach (XmlNode aNode in xNode.ChildNodes)
            {
                string curCodePath = sCodePath;
                switch (aNode.Name)
                {
                    case "Group":
                        TreeNode gNode = tNode.Nodes.Add("", "", "Group.png", "Group.png");
                        // Names are numbered in load order. With two root groups, where the first
                        // has one subgroup, they become Group1, its child Group2, then the second
                        // root group Group3. The new node still has an empty name while counting,
                        // so it does not count itself.
                        int iGroupCount = GetGroupCount(this.treeML.Nodes["tRoot"]) + 1;
                        gNode.Name = "Group" + iGroupCount;
                        // The parent's mirror element is found by the parent tree node's Name,
                        // which is "tRoot" at the top level.
                        XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(tNode.Name);
                        if (nodeLst.Count > 0)
                        {
                            XmlElement newNode = mXmlDocument.CreateElement(gNode.Name);
                            XmlAttribute xaCategory = mXmlDocument.CreateAttribute("Category");
                            XmlAttribute xaCode = mXmlDocument.CreateAttribute("Code");
                            XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");

                            // The GroupName is created after gNode is attached, because its Code
                            // setter walks up to tRoot.
                            GroupName aGroupName = new GroupName(gNode);
                            foreach (XmlAttribute att in aNode.Attributes)
                            {
                                switch (att.Name)
                                {
                                    case "Code":
                                        aGroupName.Code = att.Value;
                                        xaCode.Value = att.Value;
                                        break;
                                    case "Description":
                                        aGroupName.Description = att.Value;
                                        xaDescription.Value = att.Value;
                                        break;
                                    case "Category":
                                        aGroupName.setCategoryCode(att.Value);
                                        xaCategory.Value = att.Value;
                                        break;
                                }
                            }
                            newNode.Attributes.Append(xaCategory);
                            newNode.Attributes.Append(xaCode);
                            newNode.Attributes.Append(xaDescription);

                            nodeLst[0].AppendChild(newNode);
                            gNode.Tag = aGroupName;
                            loadXmlTreeNodeDragDrop(aNode, gNode, curCodePath + "/" + aGroupName.Code);
                        }
                        break;
                    case "Chart":
                        // An account is kept only when its category lookup returns a value, so
                        // codes that no longer resolve drop out of the loaded chart. Its
                        // Description attribute is rebuilt from the current chart data, not read
                        // from the stored XML.
                        if (JALRABEXUtility.getChartCategory(aNode.Attributes["Code"].Value) != "")
                        {
                            XmlNodeList xnList = mXmlDocument.GetElementsByTagName(tNode.Name);
                            if (xnList.Count > 0)
                            {
                                XmlElement newNode = mXmlDocument.CreateElement("Chart");
                                XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                                XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");

                                xaName.Value = aNode.Attributes["Code"].Value;
                                xaDescription.Value = (aNode.Attributes["Code"].Value + " - " + JALRABEXUtility.getChartDescription(aNode.Attributes["Code"].Value));

                                newNode.Attributes.Append(xaName);
                                newNode.Attributes.Append(xaDescription);

                                xnList[0].AppendChild(newNode);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Convert xml string to tree view node
        /// </summary>
        /// <param name="sText">xml string</param>
        private void ConvertXMLtoTreeNode(string sText)
        {
            // A loader that puts accounts into treeML as ChartName nodes instead of Chart
            // elements, and leaves mXmlDocument untouched.
            string sXML = "<XML>" + sText + "</XML>";

            XmlDocument xmlD = new XmlDocument();
            xmlD.LoadXml(sXML);

            this.loadXmlTreeNode(xmlD.ChildNodes[0], this.treeML.Nodes["tRoot"], "/");
        }

        /// <summary>
        /// load xml node to tree view node
        /// </summary>
        /// <param name="xNode">xml node</param>
        /// <param name="tNode">tree view node</param>
        /// <param name="sCodePath">code path</param>
        private void loadXmlTreeNode(XmlNode xNode, TreeNode tNode, string sCodePath)
        {
            foreach (XmlNode aNode in xNode.ChildNodes)
            {
                // The path grows by "/" plus each group code. From "/", group A gives "//A" and
                // subgroup B gives "//A/B"; the Replace below collapses the double slash to "/A"
                // and "/A/B".
                string curCodePath = sCodePath;
                switch (aNode.Name)
                {
                    case "Group":
                        TreeNode gNode = tNode.Nodes.Add("");
                        GroupName aGroupName = new GroupName(gNode);
                        foreach (XmlAttribute att in aNode.Attributes)
                        {
                            switch (att.Name)
                            {
                                case "Code":
                                    aGroupName.Code = att.Value;
                                    break;
                                case "Description":
                                    aGroupName.Description = att.Value;
                                    break;
                                case "Category":
                                    aGroupName.setCategoryCode(att.Value);
                                    break;
                            }
                        }
                        gNode.Tag = aGroupName;
                        loadXmlTreeNode(aNode, gNode, curCodePath + "/" + aGroupName.Code);
                        break;
                    case "Chart":
                        if (JALRABEXUtility.getChartCategory(aNode.Attributes["Code"].Value) != "")
                        {
                            TreeNode cNode = tNode.Nodes.Add("");
                            ChartName aChartName = new ChartName(cNode);
                            string aCode = aNode.Attributes["Code"].Value;
                            // Assigning Code already claims the catalogue entry through the
                            // ChartName setter. The loop then rewrites that entry's text with the
                            // path, sets iIndex and attaches the tag.
                            aChartName.Code = new JALRABEXListItemString(aCode, aCode + " - " + JALRABEXUtility.getChartDescription(aCode));
                            foreach (TreeNode aChartNameNode in this.treeList.Nodes)
                            {
                                if (aChartNameNode.Tag + "" == aChartName.Code.Value)
                                {
                                    aChartNameNode.Text = aChartName.Code + ": " + curCodePath.Replace("//", "/"); 
                                    aChartName.iIndex = aChartNameNode.Index + 1;
                                    cNode.Tag = aChartName;
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Convert the tree view node to xml string
        /// </summary>
        /// <param name="tRoot">tree view node</param>
        /// <param name="sText">xml string</param>
        private string ConvertTreeNodetoXML(TreeNode tRoot, string sText)
        {
            // Writes ChartName nodes as <Chart Code="..."/> inside their groups. Each attribute
            // value passes through convertStringtoXML before it is placed between quotes.
            string strXML = sText;
            foreach (TreeNode node in tRoot.Nodes)
            {
                if (node.Tag is GroupName)
                {
                    GroupName tag = (GroupName)node.Tag;
                    strXML = strXML + "<Group Category=\"" + JALRABEXUtility.convertStringtoXML(tag.getCategoryCode());
                    strXML = strXML + "\" Code=\"" + JALRABEXUtility.convertStringtoXML(tag.Code);
                    strXML = strXML + "\" Description=\"" + JALRABEXUtility.convertStringtoXML(tag.Description) + "\">";
                    strXML = this.ConvertTreeNodetoXML(node, strXML);
                    strXML = strXML + "</Group>";
                }
                else if (node.Tag is ChartName) strXML = strXML + "<Chart Code=\"" + JALRABEXUtility.convertStringtoXML(((ChartName)node.Tag).Code.Value) + "\" />";
            }
            return strXML;
        }

        /// <summary>
        /// Convert the tree view node to xml string
        /// </summary>
        /// <param name="tRoot">tree view node</param>
        /// <param name="sText">xml string</param>
        private string ConvertTreeNodetoXMLDragDrop(TreeNode tRoot, string sText)
        {
            // Walks treeML in display order and writes each group's accounts, taken from its
            // mirror element by node Name, before its subgroups. Sibling order on disk therefore
            // follows the tree, not the order of elements in mXmlDocument. Non-group tree nodes
            // are not written.
            string strXML = sText;
            foreach (TreeNode node in tRoot.Nodes)
            {
                if (node.Tag is GroupName)
                {
                    GroupName tag = (GroupName)node.Tag;

                    strXML = strXML + "<Group Category=\"" + JALRABEXUtility.convertStringtoXML(tag.getCategoryCode());
                    strXML = strXML + "\" Code=\"" + JALRABEXUtility.convertStringtoXML(tag.Code);
                    strXML = strXML + "\" Description=\"" + JALRABEXUtility.convertStringtoXML(tag.Description) + "\">";

                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(node.Name);
                    foreach (XmlNode xnode in nodeLst)
                    {
                        foreach (XmlNode cNode in xnode)
                        {
                            // The Chart element's Name attribute is saved as the Code attribute
                            // that the loaders read.
                            if (cNode.Name == "Chart") strXML = strXML + "<Chart Code=\"" + JALRABEXUtility.convertStringtoXML(cNode.Attributes["Name"].Value) + "\" />";
                        }
                    }
                    strXML = this.ConvertTreeNodetoXMLDragDrop(node, strXML);
                    strXML = strXML + "</Group>";
                }
            }
            return strXML;
        }

        #endregion Tree View Code
        
        #region Tree View event

        /// <summary>
        /// Handle the Mouse Click event of treeview
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void treeML_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any click selects the node and binds its tag to the property grid. A right click
            // then sets up the context menu for the node's kind, and nodes with any other tag get
            // no menu.
            treeML.SelectedNode = e.Node;
            propertyGrid1.SelectedObject = e.Node.Tag;
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node.Name == "tRoot")
                {
                    mAddGroup.Visible = true;
                    mInsGroup.Visible = false;
                    mRemove.Visible = false;
                    mEdit.Visible = false;
                }
                else
                {
                    if (e.Node.Tag is GroupName)
                    {
                        // tRoot is level 0 and top groups are level 1, so a group at level 9
                        // cannot take a subgroup, matching the nine-level limit shown on the form;
                        // a group at level 8 still can.
                        if (e.Node.Level >= 9) mAddGroup.Visible = false;
                        else mAddGroup.Visible = true;
                        mInsGroup.Visible = true;
                        mRemove.Visible = true;
                        mEdit.Visible = true;
                    }
                    else if (e.Node.Tag is ChartName) 
                    {
                        mAddGroup.Visible = false;
                        mInsGroup.Visible = true;
                        mRemove.Visible = true;
                        mEdit.Visible = true;
                    }
                    else return;
                }
                cmsCtrl.Show(treeML, e.Location);
            }
        }

        /// <summary>
        /// Adds a group as the last child of the selected node and lets frmMLGroupDialog fill it;
        /// on cancel the node is removed again. isChild tells the dialog whether the new group sits
        /// below another group.
        /// </summary>
        private void mAddGroup_Click(object sender, EventArgs e)
        {
            TreeNode aNode = treeML.SelectedNode;
            // The node is attached before the GroupName is built, because the Code setter walks up
            // to tRoot.
            TreeNode nNode = aNode.Nodes.Add("", "", "Group.png", "Group.png");
            aNode.Expand();
            GroupName grp = new GroupName(nNode);
            nNode.Tag = grp;
            bool isChild = false;
            if (treeML.SelectedNode.Name != "tRoot") isChild = true;
            frmMLGroupDialog frmDialog = new frmMLGroupDialog(grp, isChild);
            if (frmDialog.ShowDialog() == DialogResult.OK)
            {
                propertyGrid1.SelectedObject = nNode.Tag;
                // The name is the count of named group nodes plus one. With Group1 to Group3 in
                // the tree, the new node becomes "Group4". This name is the key used to find the
                // group's element in mXmlDocument. A number already taken by a remaining group is
                // skipped.
                int iGroupCount = GetUnusedGroupNumber(GetGroupCount(this.treeML.Nodes["tRoot"]) + 1);
                nNode.Name = "Group" + iGroupCount;
                // Code and Description are copied from the dialog's GroupName through the setters,
                // which rebuild the node text.
                grp.Code = frmDialog.GroupName.Code;
                grp.Description = frmDialog.GroupName.Description;
                // The mirror element is appended under the parent's element with empty attributes.
                // Saving reads code, description and category from the tag, not from these
                // attributes.
                XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(aNode.Name);
                if (nodeLst.Count > 0)
                {
                    XmlElement newNode = mXmlDocument.CreateElement(nNode.Name);
                    XmlAttribute xaCategory = mXmlDocument.CreateAttribute("Category");
                    XmlAttribute xaCode = mXmlDocument.CreateAttribute("Code");
                    XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                    newNode.Attributes.Append(xaCategory);
                    newNode.Attributes.Append(xaCode);
                    newNode.Attributes.Append(xaDescription);
                    nodeLst[0].AppendChild(newNode);
                }
            }
            else nNode.Remove();
        }

        /// <summary>
        /// Counts up from iStart until no tree node, searched at all depths, and no XML element has
        /// that name. With Group1 and Group3 left after a removal, the count of 2 gives a start of
        /// 3, which is taken, so 4 is returned.
        /// </summary>
        private int GetUnusedGroupNumber(int iStart)
        {
            int i = iStart;
            while (this.treeML.Nodes.Find("Group" + i, true).Length > 0 || mXmlDocument.GetElementsByTagName("Group" + i).Count > 0) i++;
            return i;
        }

        /// <summary>
        /// Counts named descendants of aTreeNode other than tRoot, at all depths. The children of
        /// an unnamed node are not visited.
        /// </summary>
        private int GetGroupCount(TreeNode aTreeNode)
        {
            int groupCount = 0;
            foreach (TreeNode cNode in aTreeNode.Nodes)
            {
                if (!string.IsNullOrEmpty(cNode.Name) && cNode.Name != "tRoot")
                {
                    groupCount = groupCount + 1;
                    groupCount = groupCount + GetGroupCount(cNode);
                }
            }
            return groupCount;
        }

        /// <summary>
        /// Inserts a group at the selected node's position under the same parent, so it appears
        /// just above the selected node.
        /// </summary>
        private void mInsGroup_Click(object sender, EventArgs e)
        {
            TreeNode aNode = treeML.SelectedNode;
            TreeNode pNode = aNode.Parent;
            int pos = aNode.Index;
            // The mirror element is appended at the end of the parent's element. Its position
            // there does not matter, because saving follows tree order.
            TreeNode nNode = pNode.Nodes.Insert(pos, "", "", "Group.png", "Group.png");
            pNode.Expand();
            GroupName grp = new GroupName(nNode);
            nNode.Tag = grp;
            bool isChild = false;
            if (pNode == null || pNode.Name != "tRoot") isChild = true;
            frmMLGroupDialog frmDialog = new frmMLGroupDialog(grp, isChild);
            if (frmDialog.ShowDialog() == DialogResult.OK)
            {
                propertyGrid1.SelectedObject = nNode.Tag;
                int iGroupCount = GetUnusedGroupNumber(GetGroupCount(this.treeML.Nodes["tRoot"]) + 1);
                nNode.Name = "Group" + iGroupCount;
                grp.Code = frmDialog.GroupName.Code;
                grp.Description = frmDialog.GroupName.Description;
                XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(pNode.Name);
                if (nodeLst.Count > 0)
                {
                    XmlElement newNode = mXmlDocument.CreateElement(nNode.Name);
                    XmlAttribute xaCategory = mXmlDocument.CreateAttribute("Category");
                    XmlAttribute xaCode = mXmlDocument.CreateAttribute("Code");
                    XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                    newNode.Attributes.Append(xaCategory);
                    newNode.Attributes.Append(xaCode);
                    newNode.Attributes.Append(xaDescription);
                    nodeLst[0].AppendChild(newNode);
                }
            }
            else nNode.Remove();
        }

        /// <summary>
        /// Adds an empty ChartName node under the selected node and hands it to the property grid,
        /// where choosing a code claims a catalogue entry.
        /// </summary>
        private void mAddChart_Click(object sender, EventArgs e)
        {
            TreeNode aNode = treeML.SelectedNode;
            TreeNode nNode = aNode.Nodes.Add("New Chart");
            ChartName chart = new ChartName(nNode);
            nNode.Tag = chart;
            propertyGrid1.SelectedObject = nNode.Tag;
        }

        /// <summary>
        /// Same as mAddChart_Click, but the node is inserted just above the selected one in its
        /// parent.
        /// </summary>
        private void mInsChart_Click(object sender, EventArgs e)
        {
            TreeNode aNode = treeML.SelectedNode;
            TreeNode pNode = aNode.Parent;
            int pos = aNode.Index;
            TreeNode nNode = pNode.Nodes.Insert(pos, "New Chart");
            ChartName chart = new ChartName(nNode);
            nNode.Tag = chart;
            propertyGrid1.SelectedObject = nNode.Tag;
        }

        /// <summary>
        /// refreshList2 runs even when the user declines the removal.
        /// </summary>
        private void mRemove_Click(object sender, EventArgs e)
        {
            if (treeML.SelectedNode == null) return;
            if (JALRABEXMessageBox.MsgboxYesNo("Are you sure you want to remove this"))
            {
                RemoveNodes(treeML.SelectedNode);
                propertyGrid1.SelectedObject = null;
            }
            //-- Refresh List View 2 --//
            this.refreshList2();
        }

        /// <summary>
        /// Removes children last-first, then the node itself. Each ChartName in the subtree
        /// releases its catalogue counter, and each group's mirror element is removed. Dropping a
        /// group element also drops its Chart children, which makes those accounts available again.
        /// </summary>
        private void RemoveNodes(TreeNode tr)
        {
            while (tr.LastNode != null) RemoveNodes(tr.LastNode);
            if (tr.LastNode == null)
            {
                if (tr.Tag is ChartName)
                {
                    ChartName chart = (ChartName)tr.Tag;
                    if (chart.iIndex > 0)
                    {
                        TreeNode tRoot = this.treeList.Nodes[chart.iIndex - 1];
                        ((JALRABEXListItem)tRoot.Tag).Value--;
                        tRoot.Text = chart.Code + ": N/A ";
                    }
                }
                // Errors from the mirror lookup are ignored, so the tree node is still removed.
                // Nodes without a matching element are simply removed.
                try
                {
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(tr.Name);
                    if (nodeLst.Count > 0)
                    {
                        nodeLst[0].ParentNode.RemoveChild(nodeLst[0]);
                    }
                }
                catch
                { }
                tr.Remove();
            }
        }

        /// <summary>
        /// Rebuilds the catalogue from the chart table for the checked categories. Checked values
        /// are joined with commas into an IN list, so values 10 and 20 give "IN ( 10,20 )". With
        /// nothing checked, every listed category goes into a NOT IN list instead.
        /// </summary>
        private void LoadNewChartList()
        {
            string strCategoryList = string.Empty;

            foreach (JALRABEXListItemString aStringItem in this.chkCategoryList.CheckedItems)
            {
                if (strCategoryList == string.Empty) strCategoryList += aStringItem.Value;
                else
                {
                    strCategoryList += ",";
                    strCategoryList += aStringItem.Value;
                }
            }

            string strUsedCategoryList = string.Empty;
            for (int index = 0; index < this.chkCategoryList.Items.Count; index++)
            {
                if (strUsedCategoryList == string.Empty) strUsedCategoryList += ((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value;
                else
                {
                    strUsedCategoryList += ",";
                    strUsedCategoryList += ((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value;
                }
            }

            // Clearing the catalogue resets every counter. In the drag-drop editor, whether an
            // account is assigned comes from mXmlDocument through IsAlreadyUsed, not from these
            // counters.
            this.treeList.Nodes.Clear();
            // treeList is hidden and acts as the account catalogue. Each node's text is "code -
            // description: N/A ", and its tag is a JALRABEXListItem with usage counter 0 and the
            // account code.
            string strQuery = "SELECT jalrabexChart.sChartCode AS Code, sChartDescription AS Description, '' AS Path, 0 AS Status FROM jalrabexChart ";
            strQuery += "LEFT OUTER JOIN ( ";
            strQuery += "SELECT sChartCode, sDescription, isInactive FROM jalrabexCheque WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' ";
            strQuery += ")a ON a.sChartCode = jalrabexChart.sChartCode ";
            if (strCategoryList == string.Empty) strQuery += "WHERE ISNULL(a.isInactive, 0) = 0 AND jalrabexChart.sCategoryCode <> '70' AND jalrabexChart.sCategoryCode NOT IN ( " + strUsedCategoryList + " ) ";
            else strQuery += "WHERE ISNULL(a.isInactive, 0) = 0 AND jalrabexChart.sCategoryCode <> '70' AND jalrabexChart.sCategoryCode IN ( " + strCategoryList + " ) ";
            strQuery += "ORDER BY jalrabexChart.sChartCode ";
            DataTable cList = JALRABEXUtility.getDataTable(strQuery, false);
            foreach (DataRow drow in cList.Rows)
            {
                TreeNode aNode = new TreeNode(drow["Code"] + " - " + drow["Description"] + ": N/A ");
                aNode.Tag = new JALRABEXListItem(0, drow["Code"] + "");
                treeList.Nodes.Add(aNode);
            }
        }

        /// <summary>
        /// Handle the Mouse Double Click event of add all the
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void treeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Places a catalogue account into treeML as a ChartName node. It becomes the last
            // child of the root or of a selected group, or is placed just above a selected
            // ChartName. An account whose counter is not zero is refused.
            TreeNode curNode = e.Node;
            int flag = ((JALRABEXListItem)curNode.Tag).Value;
            if (flag != 0)
            {
                JALRABEXMessageBox.Show("Account Code has already been use");
                return;
            }
            if (treeML.SelectedNode == null) return;
            bool next = false;
            TreeNode selNode = treeML.SelectedNode;

            // The root and groups take the account as a child; a ChartName node gets it as a
            // sibling above.
            if (selNode.Name == "tRoot") next = true;
            else
            {
                if (selNode.Tag is GroupName) next = true;
                else if (selNode.Tag is ChartName) next = false;
                else return;
            }

            TreeNode nNode;
            if (next) nNode = selNode.Nodes.Add("");
            else nNode = selNode.Parent.Nodes.Insert(selNode.Index, "");
            ChartName chart = new ChartName(nNode);
            string str = ((JALRABEXListItem)curNode.Tag).Text;
            // The Code setter claims the catalogue entry. The lines after it set the entry's path
            // text and iIndex again from the new node's position.
            chart.Code = new JALRABEXListItemString(str, str + " - " + JALRABEXUtility.getChartDescription(str));
            TreeNode node = nNode.Parent;
            string aFullPath = "";
            while (node.Name != "tRoot")
            {
                aFullPath = "/" + ((GroupName)node.Tag).Code + aFullPath;
                node = node.Parent;
            }
            if (aFullPath == "") aFullPath = "/";
            curNode.Text = chart.Code + ": " + aFullPath;
            chart.iIndex = curNode.Index + 1;
            nNode.Tag = chart;
        }
        #endregion Tree View event

        #region Button Event

        /// <summary>
        /// Create standard chart
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void btnStandard_Click(object sender, EventArgs e)
        {
            this.lstView.Clear();

            CreateStandardDragDrop();
        }

        /// <summary>
        /// Replaces the chart with one top-level group per category, leaving out "70", each holding
        /// that category's active accounts as Chart elements. For categories with values 10 and 20,
        /// the groups are coded "Group10" and "Group20", while their node names, the mirror keys,
        /// are Group1 and Group2.
        /// </summary>
        private void CreateStandardDragDrop()
        {
            this.Cursor = Cursors.WaitCursor;
            this.treeML.Nodes["tRoot"].Nodes.Clear();
            TreeNode tRoot = this.treeML.Nodes["tRoot"];

            mXmlDocument = new XmlDocument();
            XmlElement root = mXmlDocument.CreateElement("tRoot");
            this.mXmlDocument.AppendChild(root);
            foreach (JALRABEXListItemString aString in CurrentAccess.CategoryList)
            {
                if (aString.Value == "70")
                {
                    continue;
                }
                else
                {
                    // The node is attached before the GroupName is built, because its Code setter
                    // walks up to tRoot.
                    TreeNode aNode = tRoot.Nodes.Add("");
                    GroupName aGroupName = new GroupName(aNode);
                    aGroupName.setCategoryCode(aString.Value);
                    aGroupName.Code = "Group" + aString.Value;
                    aGroupName.Description = aString.Text;
                    aNode.Tag = aGroupName;
                    // The count includes the groups already added in this loop, so names run
                    // Group1, Group2 and so on.
                    int iGroupCount = GetGroupCount(this.treeML.Nodes["tRoot"]) + 1;
                    aNode.Name = "Group" + iGroupCount;
                    XmlElement newNode = mXmlDocument.CreateElement(aNode.Name);
                    XmlAttribute xaCategory = mXmlDocument.CreateAttribute("Category");
                    XmlAttribute xaCode = mXmlDocument.CreateAttribute("Code");
                    XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                    newNode.Attributes.Append(xaCategory);
                    newNode.Attributes.Append(xaCode);
                    newNode.Attributes.Append(xaDescription);
                    root.AppendChild(newNode);

                    // The accounts go straight into the new group element as Chart children; no
                    // tree nodes are created for them.
                    DataTable cList = JALRABEXUtility.getActiveChartDataTable(aString.Value);
                    foreach (DataRow drow in cList.Rows)
                    {
                        XmlElement newNode2 = mXmlDocument.CreateElement("Chart");
                        XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                        XmlAttribute xaDescription2 = mXmlDocument.CreateAttribute("Description");
                        string strCode = drow["sChartCode"] + "";
                        xaName.Value = strCode;
                        xaDescription2.Value = strCode + " - " + drow["sChartDescription"];
                        newNode2.Attributes.Append(xaName);
                        newNode2.Attributes.Append(xaDescription2);
                        newNode.AppendChild(newNode2);
                    }
                }

            }

            this.treeML.ExpandAll();
            UpdateTreeViewImage(this.treeML.Nodes["tRoot"]);            
            this.refreshList2();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Create standard chart Level 0
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event arguments</param>
        private void btnStandardZeroLevel_Click(object sender, EventArgs e)
        {
            this.lstView.Clear();

            CreateStandardZeroLevelDragDrop();
        }

        /// <summary>
        /// Replaces the chart with no groups: every active account of every category except "70"
        /// becomes a Chart element directly under the XML root. The root stays selected, so its
        /// content list is refreshed directly at the end.
        /// </summary>
        private void CreateStandardZeroLevelDragDrop()
        {
            this.Cursor = Cursors.WaitCursor;
            this.treeML.Nodes["tRoot"].Nodes.Clear();
            this.treeML.ImageKey = "Group.png";
            TreeNode tRoot = this.treeML.Nodes["tRoot"];

            mXmlDocument = new XmlDocument();
            XmlElement root = mXmlDocument.CreateElement("tRoot");
            this.mXmlDocument.AppendChild(root);
            foreach (JALRABEXListItemString aString in CurrentAccess.CategoryList)
            {
                if (aString.Value == "70")
                {
                    continue;
                }
                else
                {
                    DataTable cList = JALRABEXUtility.getActiveChartDataTable(aString.Value);                    
                    foreach (DataRow drow in cList.Rows)
                    {
                        XmlElement newNode = mXmlDocument.CreateElement("Chart");
                        XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                        XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                        string strCode = drow["sChartCode"] + "";
                        xaName.Value = strCode;
                        xaDescription.Value = strCode + " - " + drow["sChartDescription"];
                        newNode.Attributes.Append(xaName);
                        newNode.Attributes.Append(xaDescription);
                        root.AppendChild(newNode);
                    }
                }
            }

            this.treeML.ExpandAll();
            UpdateTreeViewImage(this.treeML.Nodes["tRoot"]);
            this.refreshList2();
            this.Cursor = Cursors.Default;

            this.ShowListViewByName(tRoot);
        }

        /// <summary>
        /// KeyDown records in Tag whether the key was Enter, and the KeyPress that follows
        /// refreshes the available list only in that case, so typing does not rebuild the list on
        /// each keystroke. Leaving the box also refreshes it through Validated.
        /// </summary>
        private void txtCodeSearch_KeyDown(object sender, KeyEventArgs e)
        {
            txtCodeSearch.Tag = false;
            if (e.KeyCode == Keys.Enter)
            {
                txtCodeSearch.Tag = true;
            }
        }

        private void txtCodeSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!JALRABEXConvert.ToBoolean(txtCodeSearch.Tag)) return;
            refreshList2();
        }

        private void txtCodeSearch_Validated(object sender, EventArgs e)
        {
            refreshList2();
        }

        /// <summary>
        /// Rebuilds the available-accounts list from the catalogue. An entry is skipped when
        /// IsFilterByCategroyCheckList matches it. Accounts found in mXmlDocument are left out
        /// unless Show All is checked; then they are shown in red with the assigned image.
        /// </summary>
        public void refreshList2()
        {
            lstViewTreeList2.Items.Clear();
            if (txtCodeSearch.Text == "")
            {
                foreach (TreeNode cNode in this.treeList.Nodes)
                {
                    if (!this.IsFilterByCategroyCheckList((JALRABEXListItem)cNode.Tag))
                    {
                        // The mirror document, not the catalogue counter, decides whether the
                        // account counts as assigned.
                        bool isInTreeML = this.IsAlreadyUsed(cNode.Tag.ToString());
                        if (!isInTreeML || chkShowAll.Checked) 
                        {
                            if (isInTreeML)
                            {
                                // With Show All on, a used account gets one item per Chart element
                                // that carries its code.
                                XmlNodeList xnList = mXmlDocument.GetElementsByTagName("Chart");
                                foreach (XmlNode node in xnList)
                                {
                                    if (node.Attributes["Name"].Value == cNode.Tag.ToString())
                                    {
                                        int i = lstViewTreeList2.Items.Add(cNode.Tag.ToString(), cNode.Text, "AssignAccount.png").Index;
                                        // Each item's DragDropChartName uses a new, empty
                                        // document, so editing it cannot change assignments. Its
                                        // constructor also replaces the item text with "code -
                                        // description" from the chart buffer.
                                        DragDropChartName ddcN = new DragDropChartName(lstViewTreeList2.Items[i], new XmlDocument());
                                        lstViewTreeList2.Items[i].Tag = ddcN;
                                        lstViewTreeList2.Items[i].ForeColor = Color.Red;
                                    }
                                }
                            }
                            else
                            {
                                int i = lstViewTreeList2.Items.Add(cNode.Tag.ToString(), cNode.Text, "Account.png").Index;
                                DragDropChartName ddcN = new DragDropChartName(lstViewTreeList2.Items[i], new XmlDocument());
                                lstViewTreeList2.Items[i].Tag = ddcN;
                            }
                        }
                    }
                }
            }
            else
            {
                string strChartCode = txtCodeSearch.Text.ToUpper();
                foreach (TreeNode cNode in this.treeList.Nodes)
                {
                    // With search text, only catalogue entries whose text contains it, ignoring
                    // case, are considered.
                    if (cNode.Text.ToUpper().Contains(strChartCode))
                    {
                        if (!this.IsFilterByCategroyCheckList((JALRABEXListItem)cNode.Tag))
                        {
                            bool isInTreeML = this.IsAlreadyUsed(cNode.Tag.ToString());
                            if (!isInTreeML || chkShowAll.Checked)
                            {
                                if (isInTreeML)
                                {
                                    int i = lstViewTreeList2.Items.Add(cNode.Tag.ToString(), cNode.Text, "AssignAccount.png").Index;
                                    DragDropChartName ddcN = new DragDropChartName(lstViewTreeList2.Items[i], new XmlDocument());
                                    lstViewTreeList2.Items[i].Tag = ddcN;
                                    lstViewTreeList2.Items[i].ForeColor = Color.Red;
                                }
                                else
                                {                                   
                                    int i = lstViewTreeList2.Items.Add(cNode.Tag.ToString(), cNode.Text, "Account.png").Index;
                                    DragDropChartName ddcN = new DragDropChartName(lstViewTreeList2.Items[i], new XmlDocument());
                                    lstViewTreeList2.Items[i].Tag = ddcN;
                                }
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Returns true when the Text of any checked category equals the catalogue item's Text,
        /// which holds the account code. refreshList2 skips entries for which this is true.
        /// </summary>
        private bool IsFilterByCategroyCheckList(JALRABEXListItem aCheckListItem)
        {
            foreach (JALRABEXListItemString aStringItem in this.chkCategoryList.CheckedItems)
            {
                if (aStringItem.Text == aCheckListItem.Text) return true;
            }
            return false;
        }

        /// <summary>
        /// Scans every Chart element in mXmlDocument, whether in a group or at the root, for a Name
        /// equal to the code. Drops, double-clicks and the available list all use this to decide
        /// whether an account is assigned.
        /// </summary>
        private bool IsAlreadyUsed(string aCheckNodeString)
        {
            XmlNodeList xnList = mXmlDocument.GetElementsByTagName("Chart");
            foreach (XmlNode node in xnList)
            {
                if (node.Attributes["Name"].Value == aCheckNodeString) return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the selected node one place up among its siblings. The root has no parent and is
        /// not moved, and a node at position 0 stays put. The same TreeNode object is removed and
        /// inserted again, so its Name, tag and mirror link are kept.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            TreeNode aNode = treeML.SelectedNode;
            TreeNode pNode = aNode.Parent;
            if (pNode != null)
            {
                int pos = pNode.Nodes.IndexOf(aNode);
                if (pos > 0)
                {
                    pNode.Nodes.RemoveAt(pos);
                    pNode.Nodes.Insert(pos - 1, aNode);
                    treeML.SelectedNode = aNode;
                }
            }
        }

        /// <summary>
        /// Counterpart of btnUp_Click: a node at the last position stays put; otherwise position 2
        /// of 4 moves to 3.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            TreeNode aNode = treeML.SelectedNode;
            TreeNode pNode = aNode.Parent;
            if (pNode != null)
            {
                int pos = pNode.Nodes.IndexOf(aNode);
                if (pos < (pNode.Nodes.Count - 1))
                {
                    pNode.Nodes.RemoveAt(pos);
                    pNode.Nodes.Insert(pos + 1, aNode);
                    treeML.SelectedNode = aNode;
                }
            }
        }

        /// <summary>
        /// Completes a drop on treeML, dispatched on mDragDropComeFrom. For account drops, the
        /// target is the node under the drop point: Chart elements are appended to the mirror
        /// element with the target's Name, and the content list is refreshed for that group. A
        /// SelfDrag drop moves a group to the position recorded in NodeMap.
        /// </summary>
        private void treeML_DragDrop(object sender, DragEventArgs e)
        {
            if(mDragDropComeFrom == "TreeView")
            {
                TreeView aTreeView = (TreeView)sender;
                // The screen drop point is converted to treeML's client coordinates to find the
                // target node.
                TreeNode aTreeNode = aTreeView.GetNodeAt(treeML.PointToClient(new Point(e.X, e.Y)));
                if (aTreeNode != null)
                {
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(aTreeNode.Name);
                    if (nodeLst.Count > 0)
                    {
                        // From a TreeView source, the dragged TreeNode's Name and Text become the
                        // Chart element's Name and Description, and the node is removed from its
                        // own tree.
                        if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
                        {
                            TreeNode aMovingTree = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                            XmlElement newNode = mXmlDocument.CreateElement("Chart");
                            XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                            XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                            xaName.Value = aMovingTree.Name;
                            xaDescription.Value = aMovingTree.Text;

                            newNode.Attributes.Append(xaName);
                            newNode.Attributes.Append(xaDescription);
                            nodeLst[0].AppendChild(newNode);

                            aMovingTree.Remove();
                        }
                    }
                    ShowListViewByName(aTreeNode);
                }
            }
            else if (mDragDropComeFrom == "ListViewTree")
            {
                TreeView aTreeView = (TreeView)sender;
                TreeNode aTreeNode = aTreeView.GetNodeAt(treeML.PointToClient(new Point(e.X, e.Y)));
                if (aTreeNode != null)
                {
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(aTreeNode.Name);
                    if (nodeLst.Count > 0)
                    {
                        // From the available list, the dragged items come back as the
                        // List<ListViewItem> passed to DoDragDrop. Accounts already assigned
                        // anywhere are refused one by one; accepted ones are appended, and their
                        // items leave the available list.
                        if (e.Data.GetDataPresent(e.Data.GetFormats()[0], false))
                        {
                            List<ListViewItem> aList = e.Data.GetData(e.Data.GetFormats()[0]) as List<ListViewItem>;
                            if(aList != null) 
                            {
                                foreach (ListViewItem aListItem in aList)
                                {
                                    if (IsAlreadyUsed(aListItem.Name))
                                    {
                                        JALRABEXMessageBox.Show("Account Code '" + aListItem.Name + "' has already been use");
                                        continue;
                                    }
                                    XmlElement newNode = mXmlDocument.CreateElement("Chart");
                                    XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                                    XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                                    xaName.Value = aListItem.Name;
                                    xaDescription.Value = aListItem.Text;

                                    newNode.Attributes.Append(xaName);
                                    newNode.Attributes.Append(xaDescription);
                                    nodeLst[0].AppendChild(newNode);

                                    aListItem.Remove();
                                }
                            }
                        }
                    }
                    ShowListViewByName(aTreeNode);
                }
            }
            else if (mDragDropComeFrom == "ListView")
            {
                TreeView aTreeView = (TreeView)sender;
                TreeNode aTreeNode = aTreeView.GetNodeAt(treeML.PointToClient(new Point(e.X, e.Y)));
                if (aTreeNode != null)
                {
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(aTreeNode.Name);
                    if (nodeLst.Count > 0)
                    {
                        if (e.Data.GetDataPresent(e.Data.GetFormats()[0], false))
                        {
                            List<ListViewItem> aList = e.Data.GetData(e.Data.GetFormats()[0]) as List<ListViewItem>;
                                if (aList != null)
                                {
                                    // From the content list, every Chart element whose Description
                                    // equals the item's text is removed wherever it sits, then one
                                    // is appended under the target, moving the account between
                                    // groups. Dropping onto its own group moves the account to the
                                    // end.
                                    foreach (ListViewItem aListItem in aList)
                                    {
                                        XmlNodeList charNodeLst = mXmlDocument.GetElementsByTagName("Chart");
                                        List<XmlNode> removeList = new List<XmlNode>();
                                        foreach (XmlNode node in charNodeLst)
                                        {
                                            if (node.Attributes["Description"].Value.ToString() == aListItem.Text) removeList.Add(node);
                                        }
                                        foreach (XmlNode node in removeList)
                                        {
                                            node.ParentNode.RemoveChild(node);
                                        }
                                        XmlElement newNode = mXmlDocument.CreateElement("Chart");
                                        XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                                        XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                                        xaName.Value = aListItem.Name;
                                        xaDescription.Value = aListItem.Text;

                                        newNode.Attributes.Append(xaName);
                                        newNode.Attributes.Append(xaDescription);
                                        nodeLst[0].AppendChild(newNode);
                                    }
                                }
                        }
                    }
                    ShowListViewByName(aTreeNode);
                }
            }
            else if (mDragDropComeFrom == "SelfDrag")
            {
                // For a group move, NodeMap "0|1|0" walks treeML.Nodes[0] (tRoot), then its child
                // 1, and inserts at index 0 of that child's children.
                if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false) && NodeMap != "")
                {
                    TreeNode aMovingTree = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                    if (this.NodeMap != null)
                    {
                        // The drop location is not above or below the source so move the node...
                        // Split the target node map into int's
                        string[] nodeIndexes = this.NodeMap.Split(new char[] { '|' });
                        TreeNodeCollection parentCollection = treeML.Nodes;
                        // Loop through them and get the reference to the parent node
                        // collection ready for the addition of the new node
                        for (int nodeCount = 0; nodeCount < nodeIndexes.Length - 1; nodeCount++) parentCollection = parentCollection[int.Parse(nodeIndexes[nodeCount])].Nodes;
                        // Add the cloned node
                        if (parentCollection != null)
                        {
                            // A clone is inserted before the original is removed, so the indexes
                            // in NodeMap refer to the tree with the moving node still in place.
                            // TreeNode.Clone copies the Tag reference, so the clone shares the
                            // GroupName objects.
                            parentCollection.Insert(int.Parse(nodeIndexes[nodeIndexes.Length - 1]), (TreeNode)aMovingTree.Clone());
                            this.treeML.SelectedNode = parentCollection[int.Parse(nodeIndexes[nodeIndexes.Length - 1])];
                            aMovingTree.Remove();

                            // The shared GroupName objects still point at the removed original, so
                            // they are pointed at the clone's nodes here.
                            if (this.treeML.SelectedNode.Tag is GroupName)
                            {
                                RebindGroupTags(this.treeML.SelectedNode);
                                this.treeML.SelectedNode.ImageKey = "Group.png";
                                this.treeML.SelectedNode.SelectedImageKey = "Group.png";
                            }
                        }
                        // The mirror is rebuilt in the new tree shape. Clones keep their Names, so
                        // each group's Chart children are carried over by name.
                        ReGenerateXmlDocument();
                    }
                }
            }
            
            treeML.ExpandAll();
            UpdateTreeViewImage(this.treeML.Nodes["tRoot"]);
        }

        /// <summary>
        /// Points each GroupName in the subtree at the node that now holds it.
        /// </summary>
        private void RebindGroupTags(TreeNode aNode)
        {
            if (aNode.Tag is GroupName) ((GroupName)aNode.Tag).tNode = aNode;
            foreach (TreeNode cNode in aNode.Nodes) RebindGroupTags(cNode);
        }

        /// <summary>
        /// Builds a new mirror from treeML, copying the Chart children of group elements from the
        /// old document by group name, then replaces mXmlDocument. The old document must stay in
        /// place until the copy is done, because CreateXmlByTree reads from it.
        /// </summary>
        private void ReGenerateXmlDocument()
        {
            XmlDocument aXmlDocument = new XmlDocument();
            XmlElement root = aXmlDocument.CreateElement("tRoot");
            aXmlDocument.AppendChild(root);
            CreateXmlByTree(this.treeML.Nodes["tRoot"], aXmlDocument);
            mXmlDocument = aXmlDocument;
        }

        /// <summary>
        /// For each group child, creates its element under the parent's element in the new
        /// document. Category is filled from the Category property, and Code and Description from
        /// the tag. Recursion runs for every child.
        /// </summary>
        private void CreateXmlByTree(TreeNode aTreeNode, XmlDocument aXmlDocument)
        {
            foreach (TreeNode cNode in aTreeNode.Nodes)
            {
                if (cNode.Tag is GroupName)
                {
                    XmlNodeList nodeLst = aXmlDocument.GetElementsByTagName(aTreeNode.Name);
                    if (nodeLst.Count > 0)
                    {
                        XmlElement newNode = aXmlDocument.CreateElement(cNode.Name);
                        XmlAttribute xaCategory = aXmlDocument.CreateAttribute("Category");
                        XmlAttribute xaCode = aXmlDocument.CreateAttribute("Code");
                        XmlAttribute xaDescription = aXmlDocument.CreateAttribute("Description");
                        xaCategory.Value = ((GroupName)cNode.Tag).Category;
                        xaCode.Value = ((GroupName)cNode.Tag).Code;
                        xaDescription.Value = ((GroupName)cNode.Tag).Description;
                        newNode.Attributes.Append(xaCategory);
                        newNode.Attributes.Append(xaCode);
                        newNode.Attributes.Append(xaDescription);
                        nodeLst[0].AppendChild(newNode);

                        XmlNodeList xnodeLst = mXmlDocument.GetElementsByTagName(cNode.Name);
                        foreach (XmlNode xNode in xnodeLst)
                        {
                            List<XmlNode> chartList = new List<XmlNode>();
                            foreach (XmlNode cNode2 in xNode.ChildNodes)
                            {
                                if (cNode2.Name == "Chart") chartList.Add(cNode2);
                            }
                            foreach (XmlNode cNode2 in chartList)
                            {
                                // ImportNode with deep copy brings the element into the new
                                // document, because a node cannot be appended to a document other
                                // than the one that owns it.
                                XmlNode importNode = newNode.OwnerDocument.ImportNode(cNode2, true);
                                newNode.AppendChild(importNode);
                            }
                        }
                    }                    
                }
                CreateXmlByTree(cNode, aXmlDocument);
            }
        }

        /// <summary>
        /// Accepts any drag as a move. treeML_DragOver then limits it to points over a node.
        /// </summary>
        private void treeML_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Selecting the node under the cursor fires AfterSelect, so the content list follows the
        /// pointer during a drag.
        /// </summary>
        private void treeML_DragOver(object sender, DragEventArgs e)
        {
            TreeView aTreeView = (TreeView)sender;
            TreeNode aTreeNode = aTreeView.GetNodeAt(treeML.PointToClient(new Point(e.X, e.Y)));
            if (aTreeNode != null)
            {
                treeML.SelectedNode = aTreeNode;
                e.Effect = DragDropEffects.Move;
            }
            else e.Effect = DragDropEffects.None;

            // For a group move, the vertical position inside the target row picks the drop spot.
            // With treeML's 28-pixel rows, Height/3 is 9. Offsets 0 to 8 insert above the target;
            // offsets 20 to 27 on a first child insert below it; other positions make the moving
            // node the target's first child.
            if (this.mDragDropComeFrom == "SelfDrag")
            {
                TreeNode TargetNode = treeML.GetNodeAt(treeML.PointToClient(Cursor.Position));
                TreeNode movingTreeNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                // The root cannot be a target. Hovering over the moving node itself is accepted
                // only when it is the last child of its parent.
                if (TargetNode != null && TargetNode.Name != "tRoot" && (TargetNode != movingTreeNode || (TargetNode.Parent != null && TargetNode.Index == TargetNode.Parent.Nodes.Count - 1)))
                {
                    // Offset of the pointer from the top of the target row.
                    int treeNodeWidthIdx = treeML.PointToClient(Cursor.Position).Y - TargetNode.Bounds.Top;
                    int nSizeOfImg = treeML.ImageList.Images[TargetNode.ImageKey].Size.Width + 8;
                    Graphics treeViewGraphics = treeML.CreateGraphics();
                    if (treeNodeWidthIdx < TargetNode.Bounds.Height / 3)
                    {
                        //---- prevent from self drop ---- 
                        TreeNode temp = TargetNode;
                        // Walking up from the target refuses any spot inside the moving node's own
                        // subtree and clears NodeMap.
                        while (temp.Parent != null)
                        {
                            if (temp.Parent == movingTreeNode)
                            {
                                NodeMap = "";
                                return;
                            }
                            temp = temp.Parent;
                        }
                        SetNewNodeMap(TargetNode, false);
                        // An unchanged map means the marker is already drawn. Otherwise the form
                        // is repainted to erase the old marker before the new one is drawn.
                        if (SetMapsEqual()) return;
                        this.Refresh();
                        DrawFolderTopPlaceholders(TargetNode);
                    }
                    else if (TargetNode.Parent != null && TargetNode.Index == 0 && treeNodeWidthIdx > TargetNode.Bounds.Height - TargetNode.Bounds.Height / 3)
                    {
                        //---- prevent from self drop ---- 
                        TreeNode temp = TargetNode;
                        while (temp.Parent != null)
                        {
                            if (temp.Parent == movingTreeNode)
                            {
                                NodeMap = "";
                                return;
                            }
                            temp = temp.Parent;
                        }
                        SetNewNodeMap(TargetNode, true);
                        if (SetMapsEqual()) return;
                        this.Refresh();
                        DrawFolderTopPlaceholders(TargetNode);
                    }
                    else
                    {
                        // Hovering over a collapsed group with children opens it.
                        if (TargetNode.Nodes.Count > 0) TargetNode.Expand();
                        if (movingTreeNode == TargetNode) { NodeMap = ""; return; }
                        //---- prevent from self node drop ---- 
                        TreeNode temp = TargetNode;
                        while (temp.Parent != null)
                        {
                            if (temp.Parent == movingTreeNode)
                            {
                                NodeMap = "";
                                return;
                            }
                            temp = temp.Parent;
                        }
                        SetNewNodeMap(TargetNode, false);
                        // Appending "|0" makes the target's first child slot the destination.
                        NewNodeMap.Insert(NewNodeMap.Length, "|0");
                        if (SetMapsEqual()) return;
                        this.Refresh();
                        DrawAddToFolderPlaceholder(TargetNode);
                    }
                }
                else NodeMap = "";
            }
        }

        /// <summary>
        /// Draws a 2-pixel line along the node's top edge with small filled arrowheads at both
        /// ends. The line runs from the image's left edge, image width plus 8 left of the text, to
        /// 4 pixels short of the control's right edge. Drawing goes straight onto the control, so
        /// the next Refresh erases it.
        /// </summary>
        private void DrawLeafTopPlaceholders(TreeNode NodeOver)
        {
            Graphics treeViewGraphics = treeML.CreateGraphics();
            int nSizeOfImg = treeML.ImageList.Images[NodeOver.ImageKey].Size.Width + 8;
            int nPos = NodeOver.Bounds.Left - nSizeOfImg;
            int nRPos = treeML.Width - 4;
            Point[] LeftPoints = { new Point(nPos, NodeOver.Bounds.Top - 4),
						        new Point(nPos, NodeOver.Bounds.Top + 4),
						        new Point(nPos + 4, NodeOver.Bounds.Y),
						        new Point(nPos + 4, NodeOver.Bounds.Top - 1),
						        new Point(nPos, NodeOver.Bounds.Top - 5) };

            Point[] RightPoints = { new Point(nRPos, NodeOver.Bounds.Top - 4),
						        new Point(nRPos, NodeOver.Bounds.Top + 4),
						        new Point(nRPos - 4, NodeOver.Bounds.Y),
						        new Point(nRPos - 4, NodeOver.Bounds.Top - 1),
						        new Point(nRPos, NodeOver.Bounds.Top - 5) };

            treeViewGraphics.FillPolygon(Brushes.Black, LeftPoints);
            treeViewGraphics.FillPolygon(Brushes.Black, RightPoints);
            treeViewGraphics.DrawLine(new Pen(Color.Black, 2), new Point(nPos, NodeOver.Bounds.Top), new Point(nRPos, NodeOver.Bounds.Top));
        }

        /// <summary>
        /// Draws the same marker on the node's bottom edge. When ParentDragDrop is given, the line
        /// starts at that node's indent.
        /// </summary>
        private void DrawLeafBottomPlaceholders(TreeNode NodeOver, TreeNode ParentDragDrop)
        {
            Graphics treeViewGraphics = treeML.CreateGraphics();
            int nSizeOfImg = treeML.ImageList.Images[NodeOver.ImageKey].Size.Width + 8;
            int nPos;
            if (ParentDragDrop != null) nPos = ParentDragDrop.Bounds.Left - (treeML.ImageList.Images[ParentDragDrop.ImageKey].Size.Width + 8);
            else nPos = NodeOver.Bounds.Left - nSizeOfImg;

            int nRPos = treeML.Width - 4;

            Point[] LeftPoints = { new Point(nPos, NodeOver.Bounds.Bottom - 4),
						        new Point(nPos, NodeOver.Bounds.Bottom + 4),
						        new Point(nPos + 4, NodeOver.Bounds.Bottom),
						        new Point(nPos + 4, NodeOver.Bounds.Bottom - 1),
						        new Point(nPos, NodeOver.Bounds.Bottom - 5) };

            Point[] RightPoints = { new Point(nRPos, NodeOver.Bounds.Bottom - 4),
						        new Point(nRPos, NodeOver.Bounds.Bottom + 4),
						        new Point(nRPos - 4, NodeOver.Bounds.Bottom),
						        new Point(nRPos - 4, NodeOver.Bounds.Bottom - 1),
						        new Point(nRPos, NodeOver.Bounds.Bottom - 5) };

            treeViewGraphics.FillPolygon(Brushes.Black, LeftPoints);
            treeViewGraphics.FillPolygon(Brushes.Black, RightPoints);
            treeViewGraphics.DrawLine(new Pen(Color.Black, 2), new Point(nPos, NodeOver.Bounds.Bottom), new Point(nRPos, NodeOver.Bounds.Bottom));
        }

        /// <summary>
        /// Marker that treeML_DragOver draws for the before and after spots, with the same geometry
        /// as the leaf-top marker.
        /// </summary>
        private void DrawFolderTopPlaceholders(TreeNode NodeOver)
        {
            Graphics treeViewGraphics = treeML.CreateGraphics();
            int nSizeOfImg = treeML.ImageList.Images[NodeOver.ImageKey].Size.Width + 8;
            int nPos = NodeOver.Bounds.Left - nSizeOfImg;
            int nRPos = treeML.Width - 4;

            Point[] LeftPoints = { new Point(nPos, NodeOver.Bounds.Top - 4),
						        new Point(nPos, NodeOver.Bounds.Top + 4),
						        new Point(nPos + 4, NodeOver.Bounds.Y),
						        new Point(nPos + 4, NodeOver.Bounds.Top - 1),
						        new Point(nPos, NodeOver.Bounds.Top - 5) };

            Point[] RightPoints = { new Point(nRPos, NodeOver.Bounds.Top - 4),
						        new Point(nRPos, NodeOver.Bounds.Top + 4),
						        new Point(nRPos - 4, NodeOver.Bounds.Y),
						        new Point(nRPos - 4, NodeOver.Bounds.Top - 1),
						        new Point(nRPos, NodeOver.Bounds.Top - 5) };

            treeViewGraphics.FillPolygon(Brushes.Black, LeftPoints);
            treeViewGraphics.FillPolygon(Brushes.Black, RightPoints);
            treeViewGraphics.DrawLine(new Pen(Color.Black, 2), new Point(nPos, NodeOver.Bounds.Top), new Point(nRPos, NodeOver.Bounds.Top));
        }

        /// <summary>
        /// Draws a small arrowhead 6 pixels right of the node text at its vertical centre, after
        /// repainting to clear earlier markers.
        /// </summary>
        private void DrawAddToFolderPlaceholder(TreeNode NodeOver)
        {
            Graphics treeViewGraphics = treeML.CreateGraphics();
            int nSizeOfImg = NodeOver.Bounds.Right + 6;
            Point[] AllPoints = { new Point(nSizeOfImg, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 + 4),
						        new Point(nSizeOfImg, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 + 4),
						        new Point(nSizeOfImg - 4, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2),
						        new Point(nSizeOfImg - 4, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 - 1),
						        new Point(nSizeOfImg, NodeOver.Bounds.Y + NodeOver.Bounds.Height / 2 - 5) };
            this.Refresh();
            treeViewGraphics.FillPolygon(Brushes.Black, AllPoints);
        }

        /// <summary>
        /// Builds the index path from the top of treeML to tnNode, joined by '|'. For tRoot's
        /// second child (index 1) it gives "0|1", or "0|2" with boolBelowNode, which adds one to
        /// the last index.
        /// </summary>
        private void SetNewNodeMap(TreeNode tnNode, bool boolBelowNode)
        {
            //---- clear old path if necessary ----
            NewNodeMap.Length = 0;
            //---- add first left number (pos. of node) ----
            if (boolBelowNode) NewNodeMap.Insert(0, tnNode.Index + 1);
            else NewNodeMap.Insert(0, tnNode.Index);
            //---- add rest of path and "|" separators ----
            TreeNode tnTemp = tnNode;
            while (tnTemp.Parent != null)
            {
                tnTemp = tnTemp.Parent;
                if (NewNodeMap.Length == 0 & boolBelowNode)
                {
                    NewNodeMap.Insert(0, tnTemp.Index + 1 + "|");
                }
                else
                {
                    NewNodeMap.Insert(0, tnTemp.Index + "|");
                }
            }
        }
        /// <summary>
        /// Returns true when the new map equals NodeMap. Otherwise it stores the new map as
        /// NodeMap, the value treeML_DragDrop reads, and returns false.
        /// </summary>
        private bool SetMapsEqual()
        {
            if (NewNodeMap.ToString() == NodeMap) return true;
            else
            {
                NodeMap = NewNodeMap.ToString();
                return false;
            }
        }

        /// <summary>
        /// Same listing as the TreeNode overload below, without updating the path label.
        /// </summary>
        private void ShowListViewByName(string aName)
        {
            if (!string.IsNullOrEmpty(aName))
            {
                XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(aName);
                if (nodeLst.Count > 0)
                {
                    this.lstView.Clear();
                    foreach (XmlNode xnode in nodeLst[0].ChildNodes)
                    {
                        if (xnode.Name == "Chart")
                        {
                            // Items are keyed by account code, so Items[code] finds them later for
                            // selection.
                            ListViewItem aItem = this.lstView.Items.Add(xnode.Attributes["Name"].Value.ToString(), xnode.Attributes["Description"].Value.ToString(), "Account.png");
                            DragDropChartName ddcN = new DragDropChartName(aItem, mXmlDocument);
                            ddcN.Code = new JALRABEXListItemString(aItem.Name, aItem.Text);
                            aItem.Tag = ddcN;
                        }
                    }

                    if (mIsUsedSelected && !string.IsNullOrEmpty(this.mUsedSelectedNodeName))
                    {
                        this.lstView.Items[this.mUsedSelectedNodeName].EnsureVisible();
                        this.lstView.Items[this.mUsedSelectedNodeName].Selected = true;
                        this.lstView.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Shows in lstView the Chart children of the mirror element named like tNode. Each item is
        /// bound to a DragDropChartName on mXmlDocument, so property-grid edits rename the element.
        /// When no element has that name, the list keeps its previous content.
        /// </summary>
        private void ShowListViewByName(TreeNode tNode)
        {
            // The path label shows "." for the root and the node text without its "[]" prefix
            // otherwise, so "[]A - Sales" shows as "A - Sales".
            string sPath = "..";
            if (tNode.Name == "tRoot") sPath = ".";
            else sPath = tNode.Text.Substring(2);
            this.lblPath.Text = sPath;

            string name = tNode.Name;
            if (!string.IsNullOrEmpty(name))
            {
                XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(name);
                if (nodeLst.Count > 0)
                {
                    this.lstView.Clear();
                    foreach (XmlNode xnode in nodeLst[0].ChildNodes)
                    {
                        if (xnode.Name == "Chart")
                        {
                            ListViewItem aListViewItem = this.lstView.Items.Add(xnode.Attributes["Name"].Value.ToString(), xnode.Attributes["Description"].Value.ToString(), "Account.png");
                            DragDropChartName ddcN = new DragDropChartName(aListViewItem, mXmlDocument);
                            ddcN.Code = new JALRABEXListItemString(aListViewItem.Name, aListViewItem.Text);
                            aListViewItem.Tag = ddcN;
                        }
                    }

                    // The flag and name are set while lstViewTreeList2_MouseDown selects the
                    // owning group, so the clicked account is scrolled into view and selected
                    // here.
                    if (mIsUsedSelected && !string.IsNullOrEmpty(this.mUsedSelectedNodeName))
                    {
                        this.lstView.Items[this.mUsedSelectedNodeName].EnsureVisible();
                        this.lstView.Items[this.mUsedSelectedNodeName].Selected = true;
                        this.lstView.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Remove is enabled only when the press lands on an item. That item goes to the property
        /// grid, and a right click opens the content menu.
        /// </summary>
        private void lstView_MouseDown(object sender, MouseEventArgs e)
        {
            ListView aListView = (ListView)sender;
            ListViewItem item = aListView.GetItemAt(e.X, e.Y);
            if (item == null) cmsTreeList.Items["tsmListViewRemove"].Enabled = false;
            else cmsTreeList.Items["tsmListViewRemove"].Enabled = true;
            if (item != null) propertyGrid1.SelectedObject = item.Tag;
            if (e.Button == MouseButtons.Right) cmsTreeList.Show(lstView, e.X, e.Y);
            lstView.Select();
        }

        private void lstView_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
        }

        private void treeML_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowListViewByName(e.Node);
        }

        /// <summary>
        /// Unassigns the selected content items. Chart elements whose Description matches a
        /// selected item's text are collected wherever they sit, and the items leave the list. The
        /// elements are removed afterwards, because the XmlNodeList from GetElementsByTagName is
        /// live and would shift if changed while being walked.
        /// </summary>
        private void tsmListViewRemove_Click(object sender, EventArgs e)
        {
            XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName("Chart");
            List<XmlNode> removeList = new List<XmlNode>();
            ListViewItem isListAnAccount = new ListViewItem();
            foreach (XmlNode node in nodeLst)
            {
                foreach (ListViewItem lstItem in lstView.SelectedItems)
                {
                    if (node.Attributes["Description"].Value.ToString() == lstItem.Text)
                    {
                        removeList.Add(node);
                        // Remembers the item after the removed one, or the one before it at the
                        // end of the list, for reselection.
                        if (lstItem.Index != (lstView.Items.Count - 1)) isListAnAccount = lstView.Items[lstItem.Index + 1];
                        else
                        {
                            if (lstItem.Index != 0) isListAnAccount = lstView.Items[lstItem.Index - 1];
                        }
                        lstItem.Remove();
                    }
                }
            }
            string strParentName = string.Empty;
            foreach (XmlNode node in removeList)
            {
                strParentName = node.ParentNode.Name;
                node.ParentNode.RemoveChild(node);
            }

            // With no neighbour, the remembered item is the placeholder that is not in any list,
            // and selecting it has no visible effect.
            isListAnAccount.Selected = true;

            // The freed accounts reappear in the available list, which is sorted by the last
            // chosen order and then has them selected and scrolled into view.
            this.refreshList2();
            this.SortListViewTree();
            foreach (ListViewItem aList in lstViewTreeList2.Items)
            {
                foreach (XmlNode node in removeList)
                {
                    if (node.Attributes["Name"].Value == aList.Name)
                    {
                        aList.EnsureVisible();
                        aList.Selected = true;
                        lstViewTreeList2.Select();
                    }
                }
            }
        }

        /// <summary>
        /// Handles accounts dropped from the available list onto the content list; they go to the
        /// group selected in treeML. Already-assigned accounts are refused. Accepted items turn red
        /// when Show All is on, or leave the available list otherwise. The content list is then
        /// rebuilt, re-sorted by the last order, and the dropped accounts are selected.
        /// </summary>
        private void lstView_DragDrop(object sender, DragEventArgs e)
        {
            if (mDragDropComeFrom == "ListViewTree")
            {
                TreeNode aTreeNode = this.treeML.SelectedNode;
                if (aTreeNode != null)
                {
                    List<ListViewItem> aList = new List<ListViewItem>();
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(aTreeNode.Name);
                    if (nodeLst.Count > 0)
                    {
                        if (e.Data.GetDataPresent(e.Data.GetFormats()[0], false))
                        {
                            aList = e.Data.GetData(e.Data.GetFormats()[0]) as List<ListViewItem>;
                            foreach (ListViewItem aListItem in aList)
                            {
                                
                                // The check covers every group, so an account can sit in only one
                                // place in the chart.
                                if (IsAlreadyUsed(aListItem.Name)) JALRABEXMessageBox.Show("Account Code '" + aListItem.Name + "' has already been use");
                                else
                                {
                                    XmlElement newNode = mXmlDocument.CreateElement("Chart");
                                    XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                                    XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                                    xaName.Value = aListItem.Name;
                                    xaDescription.Value = aListItem.Text;

                                    newNode.Attributes.Append(xaName);
                                    newNode.Attributes.Append(xaDescription);
                                    nodeLst[0].AppendChild(newNode);

                                    // With Show All on, the item stays in the available list but
                                    // is marked as assigned.
                                    if (this.chkShowAll.Checked)
                                    {
                                        aListItem.ImageKey = "AssignAccount.png";
                                        aListItem.ForeColor = Color.Red;
                                    }
                                    else
                                    {
                                        aListItem.Remove();
                                    }
                                }
                            }
                        }
                    }
                    this.ShowListViewByName(aTreeNode);
                    this.SortListView();

                    lstView.SelectedItems.Clear();
                    foreach (ListViewItem aList1 in this.lstView.Items)
                    {
                        foreach (ListViewItem aList2 in aList)
                        {
                            if (aList2.Name == aList1.Name)
                            {
                                aList1.EnsureVisible();
                                aList1.Selected = true;
                                lstView.Select();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only drags from a TreeView or the available list get a move effect; other sources keep
        /// the default effect and cannot be dropped here.
        /// </summary>
        private void lstView_DragEnter(object sender, DragEventArgs e)
        {
            if (mDragDropComeFrom == "TreeView" || mDragDropComeFrom == "ListViewTree") e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Any mouse press in treeML marks a later drag as a group move. Drags that start in the
        /// lists set their own source before calling DoDragDrop.
        /// </summary>
        private void treeML_MouseDown(object sender, MouseEventArgs e)
        {
            mDragDropComeFrom = "SelfDrag";
        }

        /// <summary>
        /// The TreeNode itself is the drag data and is read back under its type name
        /// "System.Windows.Forms.TreeNode".
        /// </summary>
        private void treeML_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// CheckOnClick has already toggled the item by mouse up, so the catalogue is rebuilt with
        /// the new checks. A right click opens the check-all menu instead.
        /// </summary>
        private void chkCategoryList_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.LoadNewChartList();
                this.refreshList2();
            }
            else if (e.Button == MouseButtons.Right)
            {
                cmsCheckListBox.Show(chkCategoryList, e.X, e.Y);
            }
        }

        private void chkShowAll_CheckStateChanged(object sender, EventArgs e)
        {
            this.LoadNewChartList();
            this.refreshList2();
        }

        private void tsmiCheckAll_Click(object sender, EventArgs e)
        {
            ChangeAllCheckListBoxState(true);
            this.LoadNewChartList();
            this.refreshList2();
        }

        private void ChangeAllCheckListBoxState(bool aValue)
        {
            // Checks or unchecks every category in the list.
            for (int index = 0; index < this.chkCategoryList.Items.Count; index++) this.chkCategoryList.SetItemChecked(index, aValue);
        }

        private void tsmiUncheckAll_Click(object sender, EventArgs e)
        {
            ChangeAllCheckListBoxState(false);
            this.LoadNewChartList();
            this.refreshList2();
        }

        /// <summary>
        /// Checks categories whose value begins with 3, 4 or 5 and unchecks the rest;
        /// tsmiCheckBalSheet_Click does the opposite.
        /// </summary>
        private void tsmiCheckPNL_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < this.chkCategoryList.Items.Count; index++)
            {
                if (((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value.Substring(0, 1) == "3" || ((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value.Substring(0, 1) == "4" || ((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value.Substring(0, 1) == "5") this.chkCategoryList.SetItemChecked(index, true);
                else this.chkCategoryList.SetItemChecked(index, false);
            }
            this.LoadNewChartList();
            this.refreshList2();
        }

        private void tsmiCheckBalSheet_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < this.chkCategoryList.Items.Count; index++)
            {
                if (((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value.Substring(0, 1) == "3" || ((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value.Substring(0, 1) == "4" || ((JALRABEXListItemString)this.chkCategoryList.Items[index]).Value.Substring(0, 1) == "5") this.chkCategoryList.SetItemChecked(index, false);
                else this.chkCategoryList.SetItemChecked(index, true);
            }
            this.LoadNewChartList();
            this.refreshList2();
        }

        /// <summary>
        /// DoDragDrop blocks until the drop ends, so mDragDropComeFrom reads "ListView" only inside
        /// the handlers of this drag and is empty afterwards.
        /// </summary>
        private void lstView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.mSelectedListViewItemList.Clear();
            foreach (ListViewItem aListItem in this.lstView.SelectedItems) this.mSelectedListViewItemList.Add(aListItem);
            if(mSelectedListViewItemList != null && e.Button == MouseButtons.Left) {
                this.mDragDropComeFrom = "ListView";
                this.lstView.DoDragDrop(this.mSelectedListViewItemList, DragDropEffects.Move);
                this.mDragDropComeFrom = string.Empty;
            }
        }

        /// <summary>
        /// The sort choice is kept in lstView.Tag, with Value as the direction ("ASC" or "DESC")
        /// and Text as the field ("Code" or "Description"), so later SortListView calls repeat it.
        /// </summary>
        private void tmsiDescendingSort_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("DESC", "Code");
            this.lstView.Tag = aListItem;
            this.SortListView();
        }

        private void tsmiSortAscending_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("ASC", "Code");
            this.lstView.Tag = aListItem;
            this.SortListView();
        }

        private void tsmiUnsort_Click(object sender, EventArgs e)
        {
            this.lstView.Sorting = SortOrder.None;
        }

        /// <summary>
        /// Clicking an assigned account in the available list jumps to the group that holds it and
        /// selects the account in the content list. Accounts at the root select tRoot, whose name
        /// matches the root element.
        /// </summary>
        private void lstViewTreeList2_MouseDown(object sender, MouseEventArgs e)
        {
            ListView aListView = (ListView)sender;
            ListViewItem item = aListView.GetItemAt(e.X, e.Y);
            lstViewTreeList2.Select();
            if (item != null)
            {
                if (IsAlreadyUsed(item.Name))
                {
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName("Chart");
                    foreach (XmlNode node in nodeLst)
                    {
                        if (node.Attributes["Name"].Value.ToString() == item.Name.ToString())
                        {
                            mIsUsedSelected = true;
                            mUsedSelectedNodeName = node.Attributes["Name"].Value.ToString();
                            // The Chart element's parent element carries the Name of the tree node
                            // to select.
                            SelectSpecificTreeNode(this.treeML.Nodes, node.ParentNode.Name);
                            mIsUsedSelected = false;
                            mUsedSelectedNodeName = string.Empty;
                        }
                    }
                }
                if (e.Button == MouseButtons.Right) cmsListViewTree.Show(aListView, e.X, e.Y);
            }
        }

        /// <summary>
        /// Depth-first search by Name. SelectedNode is cleared first so AfterSelect fires even when
        /// the group was already selected, which refills the content list.
        /// </summary>
        private void SelectSpecificTreeNode(TreeNodeCollection aTreeNodes, string aTreeNodeName)
        {
            foreach (TreeNode aTreeNode in aTreeNodes)
            {
                if (aTreeNode.Name == aTreeNodeName)
                {
                    this.treeML.SelectedNode = null;
                    this.treeML.SelectedNode = aTreeNode;
                    break;
                }
                else
                {
                    if (aTreeNode.Nodes.Count > 0) SelectSpecificTreeNode(aTreeNode.Nodes, aTreeNodeName);
                }
            }
        }

        private void lstViewTreeList2_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.mSelectedListViewTreeList.Clear();
            ListView aListView = (ListView)sender;
            foreach (ListViewItem aListItem in aListView.SelectedItems) this.mSelectedListViewTreeList.Add(aListItem);
            // A drag starts only when at least one item is selected and the left button is down.
            if ((this.mSelectedListViewTreeList != null && this.mSelectedListViewTreeList.Count > 0) && e.Button == MouseButtons.Left)
            {
                this.mDragDropComeFrom = "ListViewTree";
                aListView.DoDragDrop(this.mSelectedListViewTreeList, DragDropEffects.Move);
                this.mDragDropComeFrom = string.Empty;
            }                
        }

        /// <summary>
        /// Dropping on the available list runs the content list's Remove command, which acts on
        /// lstView's selected items.
        /// </summary>
        private void lstViewTreeList2_DragDrop(object sender, DragEventArgs e)
        {
            tsmListViewRemove.PerformClick();
        }

        private void lstViewTreeList2_DragEnter(object sender, DragEventArgs e)
        {
            if (mDragDropComeFrom == "ListView") e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// A double-click assigns the account to the selected group the same way a one-item drop
        /// into the content list does, then selects it in the refreshed content list.
        /// </summary>
        private void lstViewTreeList2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListView aListView = (ListView)sender;
            ListViewItem curNode = aListView.GetItemAt(e.X, e.Y);
            if (curNode != null)
            {
                TreeNode selNode = this.treeML.SelectedNode;
                if (selNode != null)
                {
                    // The selected group's mirror element receives the account; when no element
                    // matches, nothing is added.
                    XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName(selNode.Name);
                    if (nodeLst.Count > 0)
                    {
                        if (IsAlreadyUsed(curNode.Name)) JALRABEXMessageBox.Show("Account Code '" + curNode.Name + "' has already been use");
                        else
                        {
                            XmlElement newNode = mXmlDocument.CreateElement("Chart");
                            XmlAttribute xaName = mXmlDocument.CreateAttribute("Name");
                            XmlAttribute xaDescription = mXmlDocument.CreateAttribute("Description");
                            xaName.Value = curNode.Name;
                            xaDescription.Value = curNode.Text;

                            newNode.Attributes.Append(xaName);
                            newNode.Attributes.Append(xaDescription);
                            nodeLst[0].AppendChild(newNode);

                            if (this.chkShowAll.Checked)
                            {
                                curNode.ImageKey = "AssignAccount.png";
                                curNode.ForeColor = Color.Red;
                            }
                            else
                            {
                                curNode.Remove();
                            }
                        }
                    }
                    this.ShowListViewByName(selNode);

                    lstView.SelectedItems.Clear();
                    foreach (ListViewItem bNode in lstView.Items)
                    {
                        // curNode may already be gone from the available list, but its Name can
                        // still be read for the match.
                        if (curNode.Name == bNode.Name)
                        {
                            bNode.EnsureVisible();
                            bNode.Selected = true;
                            lstView.Select();
                        }
                    }
                }
            }
        }

        private void tsmiSortAscendingLVT_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("ASC", "Code");
            this.lstViewTreeList2.Tag = aListItem;
            this.SortListViewTree();
        }

        private void tsmiSortDescendingLVT_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("DESC", "Code");
            this.lstViewTreeList2.Tag = aListItem;
            this.SortListViewTree();
        }

        private void tsmiUnsortLVT_Click(object sender, EventArgs e)
        {
            this.lstViewTreeList2.Sorting = SortOrder.None;
            this.lstViewTreeList2.ListViewItemSorter = new ListViewItemComparer(0, lstViewTreeList2.Sorting);
        }

        /// <summary>
        /// Edits a group through frmMLGroupDialog and replaces the tag with the dialog's GroupName.
        /// For a top-level group, the category is pushed down to every nested group. ChartName
        /// nodes are not edited here.
        /// </summary>
        private void mEdit_Click(object sender, EventArgs e)
        {
            if (this.treeML.SelectedNode.Tag is GroupName)
            {
                bool isChild = false;
                if (this.treeML.SelectedNode.Parent == null || this.treeML.SelectedNode.Parent.Name != "tRoot") isChild = true;
                frmMLGroupDialog frmDialog = new frmMLGroupDialog((GroupName)this.treeML.SelectedNode.Tag, isChild);
                if (frmDialog.ShowDialog() == DialogResult.OK)
                {
                    this.treeML.SelectedNode.Tag = frmDialog.GroupName;
                    if (!isChild)
                    {
                        if (this.treeML.SelectedNode.Nodes.Count > 0)
                        {
                            // Nested groups read their category from the top-level ancestor, and
                            // this also brings their stored codes in line with the new category.
                            foreach (TreeNode cNode in this.treeML.SelectedNode.Nodes) ChangeChildGroupCategory(cNode, frmDialog.GroupName.Category); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Category by text through the setter, which looks up the code. Recursion stops at
        /// any node that is not a group.
        /// </summary>
        private void ChangeChildGroupCategory(TreeNode l_ChildNode, string aCategory)
        {
            if (l_ChildNode.Tag is GroupName)
            {
                ((frmMLChart.GroupName)l_ChildNode.Tag).Category = aCategory;
                if (l_ChildNode.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in l_ChildNode.Nodes) ChangeChildGroupCategory(childNode, aCategory);
                }
            }
        }

        private void treeML_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void tsmiSortAscendingDescription_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("ASC", "Description");
            this.lstView.Tag = aListItem;
            this.SortListView();
        }

        private void tsmiSortDescendingDescription_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("DESC", "Description");
            this.lstView.Tag = aListItem;
            this.SortListView();
        }

        /// <summary>
        /// Selection sort on the item tags: each pass takes the smallest (ASC) or largest (DESC)
        /// remaining code or description and appends it. Strings are compared, so codes 200, 1000
        /// and 30 sort ascending as 1000, 200, 30. The same ListViewItem objects are added back, so
        /// their tags are kept.
        /// </summary>
        private void SortListView()
        {
            if (this.lstView.Items.Count > 0)
            {
                if (this.lstView.Tag is JALRABEXListItemString)
                {
                    if (((JALRABEXListItemString)this.lstView.Tag).Value == "ASC")
                    {
                        if (((JALRABEXListItemString)this.lstView.Tag).Text == "Code")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstView.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    // Only a strictly smaller value replaces the pick, so equal
                                    // keys keep their original order.
                                    if (dd2.Code.Value.CompareTo(dd1.Code.Value) == -1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstView.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstView.Items.Add(aList);
                        }
                        else if (((JALRABEXListItemString)this.lstView.Tag).Text == "Description")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstView.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Description.CompareTo(dd1.Description) == -1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstView.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstView.Items.Add(aList);
                            this.lstView.Refresh();
                        }
                    }
                    else if (((JALRABEXListItemString)this.lstView.Tag).Value == "DESC")
                    {
                        if (((JALRABEXListItemString)this.lstView.Tag).Text == "Code")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstView.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Code.Value.CompareTo(dd1.Code.Value) == 1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstView.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstView.Items.Add(aList);
                        }
                        else if (((JALRABEXListItemString)this.lstView.Tag).Text == "Description")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstView.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Description.CompareTo(dd1.Description) == 1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstView.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstView.Items.Add(aList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same selection sort for the available list, driven by lstViewTreeList2.Tag.
        /// </summary>
        private void SortListViewTree()
        {
            if (this.lstViewTreeList2.Items.Count > 0)
            {
                if (this.lstViewTreeList2.Tag is JALRABEXListItemString)
                {
                    if (((JALRABEXListItemString)this.lstViewTreeList2.Tag).Value == "ASC")
                    {
                        if (((JALRABEXListItemString)this.lstViewTreeList2.Tag).Text == "Code")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstViewTreeList2.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Code.Value.CompareTo(dd1.Code.Value) == -1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstViewTreeList2.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstViewTreeList2.Items.Add(aList);
                        }
                        else if (((JALRABEXListItemString)this.lstViewTreeList2.Tag).Text == "Description")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstViewTreeList2.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Description.CompareTo(dd1.Description) == -1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstViewTreeList2.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstViewTreeList2.Items.Add(aList);
                            this.lstViewTreeList2.Refresh();
                        }
                    }
                    else if (((JALRABEXListItemString)this.lstViewTreeList2.Tag).Value == "DESC")
                    {
                        if (((JALRABEXListItemString)this.lstViewTreeList2.Tag).Text == "Code")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstViewTreeList2.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Code.Value.CompareTo(dd1.Code.Value) == 1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstViewTreeList2.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstViewTreeList2.Items.Add(aList);
                        }
                        else if (((JALRABEXListItemString)this.lstViewTreeList2.Tag).Text == "Description")
                        {
                            List<ListViewItem> aCollection1 = new List<ListViewItem>();
                            foreach (ListViewItem aList in this.lstViewTreeList2.Items) aCollection1.Add(aList);
                            List<ListViewItem> aCollection2 = new List<ListViewItem>();
                            do
                            {
                                ListViewItem aList1 = aCollection1[0];
                                foreach (ListViewItem aList2 in aCollection1)
                                {
                                    DragDropChartName dd1 = (DragDropChartName)aList1.Tag;
                                    DragDropChartName dd2 = (DragDropChartName)aList2.Tag;
                                    if (dd2.Description.CompareTo(dd1.Description) == 1) aList1 = aList2;
                                }
                                aCollection1.Remove(aList1);
                                aCollection2.Add(aList1);
                            }
                            while (aCollection1.Count > 0);

                            this.lstViewTreeList2.Clear();
                            foreach (ListViewItem aList in aCollection2) this.lstViewTreeList2.Items.Add(aList);
                        }
                    }
                }
            }
        }

        private void tsmiSortAscendingLVTDescription_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("ASC", "Description");
            this.lstViewTreeList2.Tag = aListItem;
            this.SortListViewTree();
        }

        private void tsmiSortDescendingLVTDescription_Click(object sender, EventArgs e)
        {
            JALRABEXListItemString aListItem = new JALRABEXListItemString("DESC", "Description");
            this.lstViewTreeList2.Tag = aListItem;
            this.SortListViewTree();
        }

        private void tsmiListViewSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem aItem in this.lstView.Items) aItem.Selected = true;
            this.lstView.Select();
        }

        /// <summary>
        /// Same as Remove, but for every item in the content list, which unassigns all accounts of
        /// the shown group.
        /// </summary>
        private void tsmiListViewRemoveAll_Click(object sender, EventArgs e)
        {
            XmlNodeList nodeLst = mXmlDocument.GetElementsByTagName("Chart");
            List<XmlNode> removeList = new List<XmlNode>();
            ListViewItem isListAnAccount = new ListViewItem();
            foreach (XmlNode node in nodeLst)
            {
                foreach (ListViewItem lstItem in lstView.Items)
                {
                    if (node.Attributes["Description"].Value.ToString() == lstItem.Text)
                    {
                        removeList.Add(node);
                        if (lstItem.Index != (lstView.Items.Count - 1)) isListAnAccount = lstView.Items[lstItem.Index + 1];
                        else
                        {
                            if (lstItem.Index != 0) isListAnAccount = lstView.Items[lstItem.Index - 1];
                        }
                        lstItem.Remove();
                    }
                }
            }
            string strParentName = string.Empty;
            foreach (XmlNode node in removeList)
            {
                strParentName = node.ParentNode.Name;
                node.ParentNode.RemoveChild(node);
            }

            isListAnAccount.Selected = true;

            this.refreshList2();
            this.SortListViewTree();
            foreach (ListViewItem aList in lstViewTreeList2.Items)
            {
                foreach (XmlNode node in removeList)
                {
                    if (node.Attributes["Name"].Value == aList.Name)
                    {
                        aList.EnsureVisible();
                        aList.Selected = true;
                        lstViewTreeList2.Select();
                    }
                }
            }
        }

        private void tsmiListViewTreeSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem aItem in this.lstViewTreeList2.Items) aItem.Selected = true;
            this.lstViewTreeList2.Select();
        }

        /// <summary>
        /// Each radio button runs its menu command only when it becomes checked. The button being
        /// unchecked does nothing, so one switch triggers one rebuild.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoAll.Checked) this.tsmiCheckAll.PerformClick();
        }

        private void rdoPL_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoPL.Checked) this.tsmiCheckPNL.PerformClick();
        }

        private void rdoBL_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoBL.Checked) this.tsmiCheckBalSheet.PerformClick();
        }

        private void rdoNone_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoNone.Checked) this.tsmiUncheckAll.PerformClick();
        }
        #endregion Button Event

    }
}
