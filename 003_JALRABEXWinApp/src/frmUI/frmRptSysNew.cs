/*
 * Designs custom reports of type "CUSTOM2" as an MDI form: header and footer panels hold placed
 * controls, the DataGridView dgvView stands for the body grid, and a PaperSize object kept in
 * pnlPaper.Tag carries the report code, name, margins, section heights and paper dimensions that
 * the display code reads. The constructor first asks whether to use the new system; on No it opens
 * frmRptSys and flags this form to close once loading finishes. Form_Load runs FormInit before
 * anything else, so the selection lists, body table, context menu, zoom list and timer exist
 * before other methods use them. FormClear builds a blank three-row body with default parameter
 * and query XML and a code template. FormShow loads a saved report through CustomReportBL,
 * rebuilds the layout with CreateBody and runs the stored SQL to build the field list used by the
 * editors. The XML held in mParameterString, mQueryString and mCodeString is the shared state
 * between those steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysNew : JALRABEXFormBase
    {
        /// <summary>
        /// Created in FormInit on the public connection; FormShow loads a record into it by
        /// CurrentId and reads the report code, name, parameter XML, query XML, layout XML and file
        /// bytes from it.
        /// </summary>
        CustomReportBL BLreg;
        /// <summary>
        /// Set only by the constructor when the user declines the new system; Form_Load then
        /// positions frmRptSys and queues this form's Close.
        /// </summary>
        private bool IsClose = false;
        private Control ActivePanel = null;
        /// <summary>
        /// Raw report file returned by BLreg.GetFile in FormShow and passed to
        /// createCustomReportRDLC.
        /// </summary>
        byte[] bytes;
        /// <summary>
        /// Unit converter used for pixel-to-centimetre cell widths in FormClear and for the
        /// centimetre values read in CreateBody.
        /// </summary>
        Unit mUnit = new Unit();
        public Boolean mIsNeedPreview = false;
        /// <summary>
        /// paramenter setting in xml file
        /// </summary>
        private string mParameterString;
        /// <summary>
        /// query string in xml file
        /// </summary>
        private string mQueryString;
        /// <summary>
        /// All Report Layout In XML File
        /// </summary>
        private string mReportString;
        /// <summary>
        /// Code String in Xml file
        /// </summary>
        private string mCodeString;
        /// <summary>
        /// custom report parameters list
        /// </summary>
        private List<JALRABEXListItemString> mCustParametersList;
        /// <summary>
        /// custom report default parameters list
        /// </summary>
        private List<JALRABEXListItemString> mDefaultParametersList;
        /// <summary>
        /// Static, so one list is shared by every instance of this form.
        /// </summary>
        public static List<Paper> l_PaperSizeList;
        public static List<JALRABEXListItemString> l_DocumentImageList;
        /// <summary>
        /// Replaced with a new empty list in FormInit, so each opening of the form resets the
        /// shared list.
        /// </summary>
        public static List<JALRABEXListItemString> l_BodyList;
        private XmlNodeList mPaperSizeNodeList;
        /// <summary>
        /// WinForms timer, so its ticks run on the UI thread; FormInit starts it and forwards each
        /// tick to timer1_Tick.
        /// </summary>
        private Timer timer1 = new Timer();
        public Control mSelectedControl;
        public List<Control> mSelectedControls;
        public List<Control> mTempSelectedControls;
        private ContextMenuStrip mControlContextMenu;
        int mMouseY = 0;
        TreeNode mSelectedNode;
        private const int DRAG_HANDLE_SIZE = 7;
        private Direction direction;
        private int mMouseX;
        private JALRABEX.Utility.LocationClass mStartPointMoving;
        private JALRABEX.Utility.SizeClass mStartSize;
        /// <summary>
        /// Fixed colours named after the three body sections, matching the "Header", "Details" and
        /// "Footer" tags that FormClear puts on the grid rows.
        /// </summary>
        private Color mHeaderColor = Color.PaleGoldenrod;
        private Color mDetailsColor = Color.YellowGreen;
        private Color mFooterColor = Color.BurlyWood;
        private Point mSelectedStartPoint;
        private Point mSelectedEndPoint;
        private Rectangle mSelectedRectangle;
        private int mDGViewColIndex = 0;
        private int mDGViewRowIndex = 0;
        private bool mIsMouseMoveDataGridSize = true;
        private bool mIsParentMouseMove;
        private bool mIsMouseMove;
        private int mTempLocationX = 0;
        /// <summary>
        /// Bracketed field names from the last query run in FormShow plus two running-number
        /// entries; FormShow also publishes this same list as GlobalEditorValue.mEditorList.
        /// </summary>
        private List<string> mListValue;
        /// <summary>
        /// Backing table of dgvView; CreateBlankBody gives it one column and three rows, one each
        /// for header, details and footer.
        /// </summary>
        private DataTable mBodyDataTable;
        /// <summary>
        /// First table returned by the stored SQL in FormShow; its column names become the entries
        /// of mListValue.
        /// </summary>
        private DataTable mResultFieldDataTable;
        private Button btnPreview;
        private Button btnData;
        private OpenFileDialog openFD;
        private ccButton btnMenu;

        private ccButton btnQuery;

        private ccButton btnParameters;

        private ReportPanel rptPanel;
        private Panel pnlPaper;
        private SplitContainer splInnerCotainer;
        private Panel pnlHeader;
        private SplitContainer splInnerContainer2;
        private Panel pnlBody;
        private DataGridView dgvView;
        private Panel pnlFooter;
        private ReportTreeView trvFields;
        private SplitContainer splToolList;
        private GroupBox grbControlList;
        private TreeView trvControlList;
        private PropertyGrid propGrid;
        private ImageList imgContextList;
        private ComboBox cboZoom;
        private ImageList imgList;
        private SplitContainer splPropertyList;
        private SplitContainer splitContainer2;
        private TreeView trvGroupList;
        private Button btnExport;
        private ccButton btnCode;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The question is asked inside the constructor, before the form is shown. On No, the old
        /// report form opens as a child of the main MDI form, but this instance is still
        /// constructed and loaded, and Form_Load then closes it.
        /// </summary>
        public frmRptSysNew()
        {
            InitializeComponent();
            DialogResult dialogResult = MessageBox.Show("Would you like to use New Report System?", "Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No)
            {
                IsClose = true;
                frmRptSys frmrptsys = new frmRptSys();
                frmrptsys.MdiParent = CurrentApp.fMain;
                // Manual start position lets Form_Load place frmRptSys next to frmMenu without
                // Windows choosing a location first.
                frmrptsys.StartPosition = FormStartPosition.Manual;

                frmrptsys.Show();
            }
        }

        #region Form Method
        private void Form_Load(object sender, EventArgs e)
        {
            if (IsClose)
            {
                // Puts frmRptSys flush against the right edge of frmMenu at the same top, e.g.
                // frmMenu at X=10 with width 240 gives X=250; both forms must be open, since they
                // are looked up by name in OpenForms.
                Application.OpenForms["frmRptSys"].Location = new Point(Application.OpenForms["frmMenu"].Location.X + Application.OpenForms["frmMenu"].Width, Application.OpenForms["frmMenu"].Location.Y);
                // BeginInvoke queues Close to run after Load returns; the remaining Load steps
                // below still run for this instance.
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            // The wait cursor covers only FormInit and the base-form setup and is reset before the
            // paper-size steps.
            Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("SetupRegDescription", "", FormReportTypeEnum.None);

            Cursor = Cursors.Default;
            // Order matters: the paper list is loaded, then bound, then the display is sized from
            // the PaperSize tag that FormInit set through CreateTagObject.
            LoadPaperSize();
            BindPaperSize();
            ChangeDisaplyByPaperSize();
            ShowTree();
            ConvertEditorValue.LoadNameValeListTable("","");
            CreateContextMenuForDataGrid();
        }

        /// <summary>
        /// The PaperSize stored on pnlPaper.Tag is read by FormShow, CreateBody and the display
        /// code; IsFullControl is true for every account type except Customer.
        /// </summary>
        private void CreateTagObject()
        {
            PaperSize mPaperSize = new PaperSize();
            mPaperSize.IsFullControl = (JALRABEX.Utility.CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer) ? true : false;
            mPaperSize.Type = "CUSTOM2";
            pnlPaper.Tag = mPaperSize;
        }

        /// <summary>
        /// Must run before anything else touches the selection lists, mListValue or mBodyDataTable,
        /// which is why Form_Load calls it first.
        /// </summary>
        private void FormInit()
        {
            BLreg = new CustomReportBL(JALRABEX.Utility.CurrentAccess.cnPublic);
            DisplayString = "Report System";
            UpdateString = "";
            // Create Tag for Paper                     
            CreateTagObject();
            mSelectedControls = new List<Control>();
            mTempSelectedControls = new List<Control>();
            mControlContextMenu = new ContextMenuStrip();
            l_BodyList = new List<JALRABEXListItemString>();
            mIsParentMouseMove = false;
            mIsMouseMove = false;        
            CreateControlContextMenu();
            CreateZoomValue();
            UnDoObject = new UnDoRedo();
            mListValue = new List<string>();

            mBodyDataTable = new DataTable();
            // The grid is bound through a BindingSource to the still-empty body table; FormClear
            // rebinds it after CreateBlankBody replaces the table.
            BindingSource source = new BindingSource();
            source.DataSource = mBodyDataTable;
            dgvView.DataSource = source;
            mCustParametersList = new List<JALRABEXListItemString>();

            dgvView.Font = new Font("Arial", 8);

            // The lambda passes the form, not the timer, as the sender to timer1_Tick.
            timer1.Tick += (sender, e) => timer1_Tick(this, e);
            timer1.Start();
        }

        /// <summary>
        /// Each entry shows its percentage text and carries the scale factor as its value, e.g.
        /// "150%" gives 1.5; index 2 selects "100%", a factor of 1.
        /// </summary>
        private void CreateZoomValue()
        {
            List<KeyValuePair<string, double>> kdpList = new List<KeyValuePair<string, double>>();
            kdpList.Add(new KeyValuePair<string, double>("50%", 0.5));
            kdpList.Add(new KeyValuePair<string, double>("75%", 0.75));
            kdpList.Add(new KeyValuePair<string, double>("100%", 1));
            kdpList.Add(new KeyValuePair<string, double>("150%", 1.5));
            kdpList.Add(new KeyValuePair<string, double>("200%", 2));
            kdpList.Add(new KeyValuePair<string, double>("300%", 3));
            cboZoom.DisplayMember = "Key";
            cboZoom.ValueMember = "Value";
            cboZoom.DataSource = kdpList;
            cboZoom.SelectedIndex = 2;
        }

        /// <summary>
        /// Builds the right-click menu for placed controls. Items appear in the order of the Add
        /// calls, with separators between the clipboard, delete, alignment, sizing, spacing,
        /// grouping and edge groups. Names let an item be found by key in Items. Icons come from
        /// imgContextList by index, with vertical spacing using image 4 and the same-size items
        /// using 5 and 6. Copy starts disabled.
        /// </summary>
        private void CreateControlContextMenu()
        {
            ToolStripMenuItem mnuItemLeftAlign = new ToolStripMenuItem("Left Align", imgContextList.Images[0], mnuLeftAlign_Click);
            mnuItemLeftAlign.Name = "LeftAlign";
            ToolStripMenuItem mnuItemRightAlign = new ToolStripMenuItem("Right Align", imgContextList.Images[1], mnuRightAlign_Click);
            mnuItemRightAlign.Name = "RightAlign";

            ToolStripMenuItem mnuItemTopAlign = new ToolStripMenuItem("Top Align", imgContextList.Images[2], mnuTopAlign_Click);
            mnuItemTopAlign.Name = "TopAlign";
            ToolStripMenuItem mnuItemBottomAlign = new ToolStripMenuItem("Bottom Align", imgContextList.Images[3], mnuBottomAlign_Click);
            mnuItemBottomAlign.Name = "BottomAlign";

            ToolStripMenuItem mnuItemSameWidth = new ToolStripMenuItem("Same Width", imgContextList.Images[5], mnuSameWidth_Click);
            mnuItemSameWidth.Name = "SameWidth";
            ToolStripMenuItem mnuItemSameHeight = new ToolStripMenuItem("Same Height", imgContextList.Images[6], mnuSameHeight_Click);
            mnuItemSameHeight.Name = "SameHeight";
            ToolStripMenuItem mnuItemVerticalSpacingEqual = new ToolStripMenuItem("Vertical Spacing Equal", imgContextList.Images[4], mnuVerticalSpacingEqual_Click);
            mnuItemVerticalSpacingEqual.Name = "VerticalSpacingEqual";

            ToolStripMenuItem mnuItemCopy = new ToolStripMenuItem("Copy", null, mnuCopy_Click);
            mnuItemCopy.Name = "Copy";
            mnuItemCopy.Enabled = false;
            ToolStripMenuItem mnuItemPaste = new ToolStripMenuItem("Paste", null, mnuPaste_Click);
            mnuItemPaste.Name = "Paste";

            ToolStripMenuItem mnuItemDelete = new ToolStripMenuItem("Delete", null, mnuDelete_Click);
            mnuItemDelete.Name = "Delete";

            ToolStripMenuItem mnuItemGroup = new ToolStripMenuItem("Group", null, mnuGroup_Click);
            mnuItemGroup.Name = "Group";
            ToolStripMenuItem mnuItemUnGroup = new ToolStripMenuItem("Ungroup", null, mnuUnGroup_Click);
            mnuItemUnGroup.Name = "UnGroup";

            ToolStripMenuItem mnuItemAlignToLeftEdge = new ToolStripMenuItem("Align To Left Edge", null, mnuAlignToLeftEdge_Click);
            mnuItemAlignToLeftEdge.Name = "AlignToLeftEdge";
            ToolStripMenuItem mnuItemAlignToRightEdge = new ToolStripMenuItem("Align To Right Edge", null, mnuAlignToRightEdge_Click);
            mnuItemAlignToRightEdge.Name = "AlignToRightEdge";

            mControlContextMenu.Items.Add(mnuItemCopy);
            mControlContextMenu.Items.Add(mnuItemPaste);

            mControlContextMenu.Items.Add(new ToolStripSeparator());

            mControlContextMenu.Items.Add(mnuItemDelete);
            mControlContextMenu.Items.Add(new ToolStripSeparator());

            mControlContextMenu.Items.Add(mnuItemLeftAlign);
            mControlContextMenu.Items.Add(mnuItemRightAlign);
            mControlContextMenu.Items.Add(mnuItemTopAlign);
            mControlContextMenu.Items.Add(mnuItemBottomAlign);
            mControlContextMenu.Items.Add(new ToolStripSeparator());

            mControlContextMenu.Items.Add(mnuItemSameWidth);
            mControlContextMenu.Items.Add(mnuItemSameHeight);
            mControlContextMenu.Items.Add(new ToolStripSeparator());
            mControlContextMenu.Items.Add(mnuItemVerticalSpacingEqual);
            mControlContextMenu.Items.Add(new ToolStripSeparator());

            mControlContextMenu.Items.Add(mnuItemGroup);
            mControlContextMenu.Items.Add(mnuItemUnGroup);
            mControlContextMenu.Items.Add(new ToolStripSeparator());

            mControlContextMenu.Items.Add(mnuItemAlignToLeftEdge);
            mControlContextMenu.Items.Add(mnuItemAlignToRightEdge);
        }
        #endregion
        /// <summary>
        /// Lists saved CUSTOM2 reports for the base form's grid. The inner select renames the
        /// columns to Id, sCode and sDescription, so the clause from getSearchWhere can filter on
        /// those aliases before the rows are sorted by code.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string mQuery = @"SELECT Id, sCode, sDescription FROM (";
            mQuery = mQuery + Environment.NewLine + "SELECT iReport_id AS Id, sReportCode AS sCode, sReportName AS sDescription FROM jalrabexCustomReport WHERE sReportType = 'CUSTOM2'";
            mQuery = mQuery + Environment.NewLine + ") a";
            mQuery = mQuery + Environment.NewLine + getSearchWhere("");
            mQuery = mQuery + Environment.NewLine + "ORDER BY sCode";

            DataTable dt = JALRABEXUtility.getDataTable(mQuery, false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }


        /// <summary>
        /// Resets the form to a blank report: it empties the panels, the grid columns, the group
        /// tree and the field list, then builds a fresh body, default parameter and query XML, a
        /// code template and a new PaperSize tag, and redraws.
        /// </summary>
        protected override void FormClear()
        {
            Text = "Report System";
            pnlHeader.Controls.Clear();
            pnlFooter.Controls.Clear();
            dgvView.Columns.Clear();

            trvGroupList.Nodes.Clear();
            mListValue.Clear();
            PaperSize mPaperSize = (PaperSize)pnlPaper.Tag;
            mPaperSize = new PaperSize();
            mPaperSize.IsFullControl = (JALRABEX.Utility.CurrentAccess.norsavexAccType != CurrentAccess.NorsaVexAccountType.Customer);
            mPaperSize.Code = string.Empty;
            mPaperSize.Type = "CUSTOM2";
            mPaperSize.Name = string.Empty;

            // A new table replaces the old one, so the grid must be rebound to it before the row
            // tags below can be set.
            CreateBlankBody();
            BindingSource source = new BindingSource();
            source.DataSource = mBodyDataTable;
            dgvView.DataSource = source;
            // Relies on CreateBlankBody having made exactly three rows; the tags name the section
            // that each row stands for.
            dgvView.Rows[0].Tag = "Header";
            dgvView.Rows[1].Tag = "Details";
            dgvView.Rows[2].Tag = "Footer";
            dgvView.Tag = new ReportDataGridView();
            foreach (DataGridViewRow dgvviewrow in dgvView.Rows)
            {
                foreach (DataGridViewColumn dgvcol in dgvView.Columns)
                {
                    ReportDataGridViewTextBox datagridviewTextbox = new ReportDataGridViewTextBox();
                    datagridviewTextbox.RowIndex = dgvviewrow.Index;
                    datagridviewTextbox.ColumnIndex = dgvcol.Index;
                    decimal Height = 5.82M;
                    decimal Width = Math.Round(mUnit.UnitConvertTo(dgvcol.Width, UnitTypes.Px, UnitTypes.Cm).Value, 5);
                    datagridviewTextbox.Size = new SizeClass(Width, Height);
                    dgvviewrow.Cells[dgvcol.Index].Tag = datagridviewTextbox;                    
                    ChangeDisplayByDataGridViewText(datagridviewTextbox);
                } 
            }
            


            // start for default parameters
            mParameterString = "<Parameters>" + Environment.NewLine +
                               "  <Parameter>" + Environment.NewLine +
                               "    <FilterName>Filter Name</FilterName>" + Environment.NewLine +
                               "    <DisplayName>Display Name</DisplayName>" + Environment.NewLine +
                               "    <DataType>SORT</DataType>" + Environment.NewLine +
                               "  </Parameter>" + Environment.NewLine +
                               "</Parameters>";

            // Default query XML with one placeholder dataset; the default parameter XML above
            // holds one SORT parameter, which LoadCustomParametersList would not list as a custom
            // parameter.
            mQueryString = "<Queries>" + Environment.NewLine +
                           "  <Query>" + Environment.NewLine +
                           "    <Name>Dataset Name</Name>" + Environment.NewLine +
                           "    <SQL>Query Code</SQL>" + Environment.NewLine +
                           "  </Query>" + Environment.NewLine +
                           "</Queries>";

            //load code template from external file
            XmlDocument xdoc = new XmlDocument();
            // The code template is read from CodeTemplate.rdlc in the binary folder, and
            // XmlDocument.Load throws if that file is missing.
            xdoc.Load(JALRABEX.Utility.CurrentAccess.sBinPath + @"\CodeTemplate.rdlc");

            XmlNodeList nodes = xdoc.GetElementsByTagName("Code");
            // Only the first Code element is used; if there is none, mCodeString keeps its
            // previous value.
            if(nodes.Count>0)mCodeString = nodes[0].InnerXml;

            //end for default parameters

            pnlPaper.Tag = mPaperSize;
            // Runs after the new PaperSize is stored on the tag, so the display uses the cleared
            // code and name.
            ChangeDisaplyByPaperSize();
            ShowGroupTreeList();
            BindPropertyByDataGridView(dgvView);
        }

        /// <summary>
        /// The old table is cleared and then replaced, so any binding to it must be renewed by the
        /// caller. The new table has one auto-named column and three empty rows, for header,
        /// details and footer.
        /// </summary>
        private void CreateBlankBody()
        {
            mBodyDataTable.Clear();
            mBodyDataTable = new DataTable();
            mBodyDataTable.Columns.Add();
            mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
            mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
            mBodyDataTable.Rows.Add(mBodyDataTable.NewRow());
            
        }

        /// <summary>
        /// Loads the record for CurrentId and rebuilds the designer from it. Log and Import only
        /// show the NOT_IMPLEMENT message and return false; any other mode skips loading and
        /// continues with whatever BLreg already holds.
        /// </summary>
        protected override Boolean FormShow(FormShowTypeEnum FormShowType)
        {
            pnlHeader.Controls.Clear();
            pnlFooter.Controls.Clear();
            dgvView.Columns.Clear();
            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BLreg.LoadByPK(CurrentId);
                    break;
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            // The existing PaperSize tag object is changed in place rather than replaced.
            PaperSize mPaperSize = (PaperSize)pnlPaper.Tag;
            mPaperSize.Code = BLreg.sReportCode;
            mPaperSize.Type = "CUSTOM2";
            mPaperSize.Name = BLreg.sReportName;

            mParameterString = BLreg.sReportParameter;
            // Parameter lists are rebuilt before the query runs, so getParameterList below can
            // draw on them.
            LoadCustomParametersList(mParameterString);//load preview default parameters
            mQueryString = BLreg.sReportQuery;
            mPaperSize.Description = string.Empty;
            mPaperSize.Remark = string.Empty;
            // When the stored layout names none of the three sections, the user is warned and
            // base.ItemUndo runs with FormDisplay set to Yes around the call; execution then
            // continues with the remaining steps.
            if (!BLreg.sReportEnquiry.Contains("Header") && !BLreg.sReportEnquiry.Contains("Body") && !BLreg.sReportEnquiry.Contains("Footer"))
            {
                MessageBox.Show("This system report layout is not allow to edit.", "Report Layout", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                FormDisplay = FormDisplayEnum.Yes;
                FormState = FormStateEnum.Normal;
                base.ItemUndo();
                FormDisplay = FormDisplayEnum.No;
            }

            // Description and remark come from optional ReportDescription and ReportRemark
            // elements; any parse error is swallowed, leaving both empty and the title unchanged.
            try
            {
                XmlDocument paramDoc = new XmlDocument();
                paramDoc.LoadXml(mParameterString);
                if (paramDoc.GetElementsByTagName("ReportDescription").Count != 0)
                    mPaperSize.Description = paramDoc.GetElementsByTagName("ReportDescription")[0].InnerText;
                if (paramDoc.GetElementsByTagName("ReportRemark").Count != 0)
                    mPaperSize.Remark = paramDoc.GetElementsByTagName("ReportRemark")[0].InnerText;
                Text = "Report System - ( " + mPaperSize.Code + " )";
            }
            catch
            {
            }

            #region "Open From File"

            // The stored file bytes are handed to createCustomReportRDLC, which returns a file
            // name.
            bytes = BLreg.GetFile();
            string savefilename = JALRABEXUtility.createCustomReportRDLC(bytes);

            // The layout is rebuilt only when the stored layout text is non-empty and contains
            // "Root".
            if (!String.IsNullOrEmpty(BLreg.sReportEnquiry) && BLreg.sReportEnquiry.Contains("Root"))
                CreateBody(BLreg.sReportEnquiry);

            // Only the first SQL element is run; with none, the statement is empty.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(mQueryString);
            XmlNodeList nodes = doc.GetElementsByTagName("SQL");

            string sql = string.Empty;
            if (nodes.Count > 0)
                sql = nodes[0].InnerText;

            List<JALRABEXListItemString> mParameterList = getParameterList();
            List<JALRABEXListItemString> tempParameterList = new List<JALRABEXListItemString>();
            // The SQL goes in as a single item whose text and value are the same, so
            // ReplaceCustomSqlValue can substitute parameter values into it before the dataset is
            // fetched.
            tempParameterList.Add(new JALRABEXListItemString(sql, sql));

            JALRABEXUtility.ReplaceCustomSqlValue(tempParameterList, mParameterList);
            DataSet ds = JALRABEXUtility.getCustomSqlDataset(tempParameterList);

            // Builds the editor field list, e.g. result columns Code and Amount give [Code],
            // [Amount], [RunningNumber], [GroupRunningNumber]; with no tables returned, mListValue
            // keeps its earlier contents.
            if (ds.Tables.Count > 0)
            {
                mResultFieldDataTable = ds.Tables[0];
                mListValue.Clear();
                foreach(DataColumn dtCol in mResultFieldDataTable.Columns)
                    mListValue.Add("[" + dtCol.ColumnName + "]");
                mListValue.Add("[RunningNumber]");
                mListValue.Add("[GroupRunningNumber]");
                JALRABEX.Utility.GlobalEditorValue.mEditorList = mListValue;
            }
            ChangeDisaplyByPaperSize();
            #endregion
            return true;
        }

        /// <summary>
        /// Rebuilds both lists on every call. Each Parameter element is read child by child:
        /// unknown children are ignored and missing ones stay empty. A parameter enters
        /// mCustParametersList, keyed by FilterName with DisplayName as text, unless its DataType
        /// is SORT, COMBO3, COMBO or COMBOLIST; e.g. a DATE parameter is added and a SORT one is
        /// not. The default list loads even when the parameter string is empty.
        /// </summary>
        private void LoadCustomParametersList(string mParameterString)
        {
            mCustParametersList = new List<JALRABEXListItemString>();
            mDefaultParametersList = new List<JALRABEXListItemString>();

            if (!string.IsNullOrEmpty(mParameterString))
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(mParameterString);
                XmlNodeList nodes = xdoc.GetElementsByTagName("Parameter");


                foreach (XmlNode node in nodes)
                {
                    string filterName = string.Empty;
                    string displayName = string.Empty;
                    string dataType = string.Empty;
                    string defaultValue = string.Empty;
                    string bindingType = string.Empty;
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        switch (childNode.Name)
                        {
                            case "FilterName":
                                filterName = childNode.InnerText;
                                break;
                            case "DisplayName":
                                displayName = childNode.InnerText;
                                break;
                            case "DataType":
                                dataType = childNode.InnerText;
                                break;
                            case "Default":
                                defaultValue = childNode.InnerText;
                                break;
                            case "BindingType":
                                bindingType = childNode.InnerText;
                                break;
                        }
                    }
                    if (dataType != "SORT" && dataType != "COMBO3" && 
                        dataType != "COMBO" && dataType != "COMBOLIST") 
                        mCustParametersList.Add(new JALRABEXListItemString(filterName, displayName));
                }
            }
            // Takes the second top-level node as the root, as when ReportEditorValue.xml begins
            // with an XML declaration; every grandchild must carry a Name attribute, which becomes
            // the key while its text becomes the value.
            XmlDocument doc = new XmlDocument();
            doc.Load(JALRABEX.Utility.CurrentAccess.sBinPath + @"\XML\ReportEditorValue.xml");
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                foreach (XmlNode childnode in node.ChildNodes)
                    mDefaultParametersList.Add(new JALRABEXListItemString(childnode.Attributes["Name"].Value, childnode.InnerText));
            }
        }

        /// <summary>
        /// Only the window title is reset here.
        /// </summary>
        protected override void Undo()
        {
            Text = "Report System";
        }


        /// <summary>
        /// Reads stored layout XML whose first top-level node must be the root element, with
        /// Header, Body, Footer and Code children. Margins, the Master column setting and the line
        /// width come from Body/Rows. Section heights and paper size come from the Page elements of
        /// Header and Footer. The PaperSize tag is updated in place, and the display is resized
        /// before the section controls are loaded.
        /// </summary>
        private void CreateBody(String sRpt)
        {
            decimal mHeaderHeight = 0;
            PaperSize mPaperSize = (PaperSize)pnlPaper.Tag;
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(sRpt);
            string sNodeHeader = doc.ChildNodes[0]["Header"].OuterXml;
            string sNodeBody = doc.ChildNodes[0]["Body"].OuterXml;
            string sNodeFooter = doc.ChildNodes[0]["Footer"].OuterXml;
            mCodeString = doc.ChildNodes[0]["Code"].InnerXml;
            XmlNode node = doc.ChildNodes[0]["Body"];
            // Margins and heights are passed through UnitConvertTo with centimetres as both source
            // and target, while PaperHeight and PaperWidth below are taken as read.
            mPaperSize.Left = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(node["Rows"], "LeftMargin")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.Right = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(node["Rows"], "RightMargin")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.Top = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(node["Rows"], "TopMargin")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.Bottom = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(node["Rows"], "BottomMargin")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.BodyColumns = JALRABEXXml.GetAttributes(node["Rows"], "Master");

            ReportDataGridView mDGView = new ReportDataGridView();
            mDGView.LineWidthPx = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(node["Rows"], "LineWidthPx"));
            // A new ReportDataGridView replaces the grid's tag, carrying the stored LineWidthPx
            // value.
            dgvView.Tag = mDGView;

            XmlNode nodeheader = doc.ChildNodes[0]["Header"];
            mPaperSize.HeaderHeight = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(nodeheader["Page"], "Height")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.HeaderAdjHeight = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(nodeheader["Page"], "HeightAdj")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.Height = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(nodeheader["Page"], "PaperHeight"));
            mPaperSize.Width = JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(nodeheader["Page"], "PaperWidth"));
            mPaperSize.Paper = JALRABEXXml.GetAttributes(nodeheader["Page"], "Paper");
            XmlNode nodefooter = doc.ChildNodes[0]["Footer"];
            mPaperSize.FooterHeight = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(nodefooter["Page"], "Height")), UnitTypes.Cm, UnitTypes.Cm).Value;
            mPaperSize.FooterAdjHeight = mUnit.UnitConvertTo(JALRABEXConvert.ToDecimal(JALRABEXXml.GetAttributes(nodefooter["Page"], "HeightAdj")), UnitTypes.Cm, UnitTypes.Cm).Value;

            // Resizing happens before LoadControl, so the controls are placed into panels that
            // already have the stored dimensions.
            ChangeDisaplyByPaperSize();

            LoadControl(sNodeHeader, pnlHeader, ref mHeaderHeight, 0, false);
            LoadControlList(pnlHeader.Name);
            // LoadControl returns a height through the ref argument, and that amount is subtracted
            // from the stored header height, e.g. 3.0 minus 0.5 gives 2.5.
            mPaperSize.HeaderHeight = mPaperSize.HeaderHeight  - mUnit.UnitConvertTo(mHeaderHeight, UnitTypes.Cm, UnitTypes.Cm).Value;

            // The same ref variable is passed on to the footer load, so the footer call starts
            // from the value the header load left in it.
            LoadControl(sNodeFooter, pnlFooter, ref mHeaderHeight, 0, false);
            LoadControlList(pnlFooter.Name);

            // The body grid is built last, from the Body and Header XML, after both panels hold
            // their controls.
            ShowBody(sNodeBody,sNodeHeader);
        }
    }
}
