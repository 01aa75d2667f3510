/*
 * Edits custom report definitions kept in jalrabexCustomReport, as overrides of JALRABEXFormBase.
 * A grid lists existing reports. FormShow copies one record from the CustomReportBL object into
 * the controls, and FormMoveToDataClass copies the controls back before ItemInsert or ItemUpdate
 * saves the row and its report file. The description and remark travel together as a string of
 * sibling XML elements. Each list item's display text shows whether that form is selected in the
 * "show on" list, and the selected forms become the menu list. The bytes field holds the template
 * file and is shared by loading, preview and saving.
 */
#region Namespaces usage
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

using Microsoft.Reporting.WinForms;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
#endregion

namespace JALRABEX.WinApp.frmUI
{
    public class frmRptSys : JALRABEX.WinApp.JALRABEXFormBase
    {
        #region Declaration
        /// <summary>
        /// Business object for the report being shown or edited. FormShow reads from it,
        /// FormMoveToDataClass writes into it, and the insert, update and delete handlers act on
        /// it.
        /// </summary>
        private JALRABEX.BusinessLogic.CustomReportBL BLreg;
        /// <summary>
        /// Report template content. It is null after FormClear, filled by btnLoad_Click or by
        /// GetFile in FormShow, then passed to UpdateFile on save and to the preview dialog.
        /// </summary>
        private byte[] bytes;
        private JALRABEX.Utility.ucAuditInfo ucAuditInfo;
        private JALRABEX.Utility.ccTabControl tabReport;
        private System.Windows.Forms.TabPage pgParameters;
        private System.Windows.Forms.TabPage pgEnquiry;
        private System.Windows.Forms.Label lblBPCode;
        private JALRABEX.Utility.ccTextBox txtCode;
        private System.Windows.Forms.Label lblBPName;
        private JALRABEX.Utility.ccTextBox txtName;
        private ReportViewer rptSample;
        private System.Windows.Forms.TabPage pgQuery;
        private JALRABEX.Utility.ccTextBox txtParameter;
        private JALRABEX.Utility.ccTextBox txtDescription;
        private JALRABEX.Utility.ccTextBox txtQuery;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnData;
        private System.Windows.Forms.OpenFileDialog openFD;
        private JALRABEX.Utility.ccComboBox cboReportType;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.TabPage pgMenu;
        private System.Windows.Forms.ListBox lstShowOnForm;
        private System.Windows.Forms.Label lblShowOn;
        private System.Windows.Forms.Button btnAutoIndent;
        private JALRABEX.Utility.ccTextBox txtRemark;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor & Dispose
        public frmRptSys()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void Form_Load(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FormInit();
            InitialiseFormBase("SetupRegDescription", "", FormReportTypeEnum.None, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }

        #region Form Init and Stored Function
        private void FormInit()
        {
            // Built on the shared public connection. Every later call on BLreg depends on this
            // assignment.
            BLreg = new JALRABEX.BusinessLogic.CustomReportBL(JALRABEX.Utility.CurrentAccess.cnPublic);
            DisplayString = "Report System";
            UpdateString = "";
            // The list items are cast to JALRABEXListItemString throughout, so this loader has to
            // supply that type.
            JALRABEX.WinApp.JALRABEXLoadListbox.loadListFormBase(lstShowOnForm);
        }

        /// <summary>
        /// Wraps the report query in a derived table aliased "a", so the grid always sees the
        /// columns Id, sCode and sDescription. Rows whose sReportType is CUSTOM2 are excluded.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            #region "Build Sql Select String"
            string strSql = "SELECT Id, sCode, sDescription FROM (";
            strSql = strSql + Environment.NewLine + "SELECT iReport_id AS Id, sReportCode AS sCode, sReportName AS sDescription FROM jalrabexCustomReport WHERE sReportType <> 'CUSTOM2'";
            strSql = strSql + Environment.NewLine + ") a";
            #endregion

            // The search condition is appended after the derived table. Any column it names must
            // therefore be one of the aliased names, such as sCode, not the base table's names.
            strSql = strSql + Environment.NewLine + getSearchWhere("");
            strSql = strSql + Environment.NewLine + "ORDER BY sCode";

            System.Data.DataTable dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(strSql, false);

            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }
        #endregion

        #region Manipulate Data between DataClass and Form Control
        /// <summary>
        /// Seeds the parameter and query boxes with XML skeletons that show the element layout
        /// these fields expect.
        /// </summary>
        protected override void FormClear()
        {
            txtCode.Text = "";
            JALRABEX.Utility.JALRABEXCombobox.NullValue(cboReportType);
            txtName.Text = "";
            txtParameter.Text = "<Parameters>" + Environment.NewLine + "  <Parameter>" + Environment.NewLine + "    <FilterName>Filter Name</FilterName>" + Environment.NewLine + "    <DisplayName>Display Name</DisplayName>" + Environment.NewLine + "    <DataType>Data Type</DataType>" + Environment.NewLine + "  </Parameter>" + Environment.NewLine + "</Parameters>";
            txtQuery.Text = "<Queries>" + Environment.NewLine + "  <Query>" + Environment.NewLine + "    <Name>Dataset Name</Name>" + Environment.NewLine + "    <SQL>Query Code</SQL>" + Environment.NewLine + "  </Query>" + Environment.NewLine + "</Queries>";
            txtDescription.Text = "";
            txtRemark.Text = "";
            // Without this reset, saving a new record after viewing another would store the
            // previous record's template through UpdateFile.
            bytes = null;
            ucAuditInfo.fillInfo("", "", "", "");
        }

        /// <summary>
        /// Normal loads the record at CurrentId. Log and Import show a message and return false,
        /// leaving the controls untouched. Any other value loads nothing and fills the controls
        /// from whatever BLreg already holds.
        /// </summary>
        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    BLreg.LoadByPK(CurrentId);
                    break;
                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            txtCode.Text = BLreg.sReportCode;
            JALRABEXCombobox.SetSelectedValue(cboReportType, BLreg.sReportType);
            txtName.Text = BLreg.sReportName;
            txtParameter.Text = BLreg.sReportParameter;
            txtQuery.Text = BLreg.sReportQuery;
            // Both boxes are blanked first, so a missing element or an unparsable enquiry leaves
            // them empty instead of showing the previous record's text.
            txtDescription.Text = "";
            txtRemark.Text = "";
            try
            {
                XmlDocument xml = new XmlDocument();
                // The stored enquiry is a fragment with no single root, so it is wrapped here to
                // make it parse. For example,
                // "<ReportDescription>A</ReportDescription><ReportRemark>B</ReportRemark>" becomes
                // one document. An empty value gives a root with no matches, and any parse error
                // is swallowed by the empty catch.
                xml.LoadXml("<ReportEnquiry>" + BLreg.sReportEnquiry + "</ReportEnquiry>");
                if (xml.GetElementsByTagName("ReportDescription").Count != 0) txtDescription.Text = xml.GetElementsByTagName("ReportDescription")[0].InnerText;
                if (xml.GetElementsByTagName("ReportRemark").Count != 0) txtRemark.Text = xml.GetElementsByTagName("ReportRemark")[0].InnerText;
            }
            catch
            {
            }
            // Keeps the stored file in memory, so saving without loading a new template writes the
            // same content back.
            bytes = BLreg.GetFile();
            // Clears every marker first, then marks the first list item whose value matches each
            // menu entry's form name, ignoring case. A menu entry with no match is simply not
            // shown.
            for (int x = 0; x < lstShowOnForm.Items.Count; x++) lstShowOnForm.Items[x] = setListItemSelected(lstShowOnForm.Items[x], false);
            foreach (JALRABEX.BusinessLayer.CustomReportMenu bl in BLreg.MenuList)
            {
                for (int y = 0; y < lstShowOnForm.Items.Count; y++)
                {
                    if (bl.sFormName.ToUpper() == ((JALRABEXListItemString)lstShowOnForm.Items[y]).Value.ToUpper())
                    {
                        lstShowOnForm.Items[y] = setListItemSelected(lstShowOnForm.Items[y], true);
                        break;
                    }
                }
            }
            ucAuditInfo.fillInfo(BLreg.dtInsert_dt, BLreg.sInsert_id, BLreg.dtLastUpdate_dt, BLreg.sLastUpdate_id);
            return true;
        }

        /// <summary>
        /// The sType argument is not used; the combo always gets these two fixed items. Their
        /// values are what FormMoveToDataClass stores in sReportType.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            cboReportType.Items.Clear();
            cboReportType.Items.Add(new JALRABEX.Utility.JALRABEXListItemString("CUSTOM", "Custom Report"));
            cboReportType.Items.Add(new JALRABEX.Utility.JALRABEXListItemString("SYSTEM", "System Report"));
        }

        /// <summary>
        /// Only the code is mandatory. The result is whatever ShowMessage returns for the MANDATORY
        /// message.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtCode.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");
            else
                return true;
        }

        /// <summary>
        /// Insert audit fields are set only while adding, but the last-update fields are stamped on
        /// every save.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BLreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BLreg.sInsert_id = CurrentAccess.sUserId;
            }
            BLreg.sReportCode = txtCode.Text;
            BLreg.sReportType = JALRABEXCombobox.GetSelectedValueString(cboReportType);
            BLreg.sReportName = txtName.Text;
            BLreg.sReportParameter = txtParameter.Text;
            BLreg.sReportQuery = txtQuery.Text;
            string strEnquiry = "";
            // Escaping keeps &, < and > in user text from breaking the fragment that FormShow
            // parses. For example, "A & B" is stored as "A &amp; B" and read back as "A & B"
            // through InnerText.
            if (txtDescription.Text != "") strEnquiry = strEnquiry + "<ReportDescription>" + System.Security.SecurityElement.Escape(txtDescription.Text) + "</ReportDescription>";
            if (txtRemark.Text != "") strEnquiry = strEnquiry + "<ReportRemark>" + System.Security.SecurityElement.Escape(txtRemark.Text) + "</ReportRemark>";
            BLreg.sReportEnquiry = strEnquiry;
            BLreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BLreg.sLastUpdate_id = CurrentAccess.sUserId;
            #region Menu List
            // i counts only the entries added, while x walks every list item. With items 0 to 3
            // and items 1 and 3 marked, MenuList[0] gets item 1 and MenuList[1] gets item 3.
            int i = 0;
            BLreg.MenuList.Clear();
            for (int x = 0; x < lstShowOnForm.Items.Count; x++)
            {
                if (isListItemSelected(lstShowOnForm.Items[x]))
                {
                    BLreg.MenuList.Add(new JALRABEX.BusinessLayer.CustomReportMenu());
                    BLreg.MenuList[i].sFormName = ((JALRABEXListItemString)lstShowOnForm.Items[x]).Value;
                    i++;
                }
            }
            #endregion
        }
        #endregion

        #region Toolbar
        /// <summary>
        /// The code box is editable only when creating or copying a record; ItemEdit locks it.
        /// </summary>
        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        /// <summary>
        /// The copy is a new record, so the source record's audit details are blanked.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            txtName.Focus();
        }

        /// <summary>
        /// Runs only if the user confirms. The database token is released on both the success path
        /// and the error path, and base.ItemDelete runs only after DeleteByPK succeeds.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEXDataBaseToken.getDataBaseToken();
                    BLreg.LoadByPK(CurrentId);
                    BLreg.DeleteByPK(CurrentId);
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
        /// The concurrency id starts at 1. The row is inserted before the file is written, and
        /// LastId is read from iReport_id after both calls.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLreg.iConcurrency_id = 1;
                BLreg.Insert();
                BLreg.UpdateFile(bytes);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLreg.iReport_id;
                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        /// <summary>
        /// Updates the row at the id loaded by FormShow, then rewrites the file from bytes, which
        /// may be null after FormClear.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();
                BLreg.UpdateByPK(BLreg.iReport_id);
                BLreg.UpdateFile(bytes);
                JALRABEXDataBaseToken.releaseDataBaseToken();
                LastId = BLreg.iReport_id;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }
        #endregion

        #region Report Event
        /// <summary>
        /// Builds a separate, unsaved CustomReport from the current control values, so the dialog
        /// works on edits that have not been stored. It also overwrites BLreg.sReportEnquiry, which
        /// FormMoveToDataClass rebuilds before any save.
        /// </summary>
        private void btnData_Click(object sender, EventArgs e)
        {
            JALRABEX.BusinessLayer.CustomReport cr = new JALRABEX.BusinessLayer.CustomReport(JALRABEX.Utility.CurrentAccess.cnPublic);
            cr.sReportCode = txtCode.Text;
            cr.sReportType = JALRABEXCombobox.GetSelectedValueString(cboReportType);
            cr.sReportName = txtName.Text;
            cr.sReportParameter = txtParameter.Text;
            cr.sReportQuery = txtQuery.Text;
            string strEnquiry = "";
            if (txtDescription.Text != "") strEnquiry = strEnquiry + "<ReportDescription>" + txtDescription.Text + "</ReportDescription>";
            if (txtRemark.Text != "") strEnquiry = strEnquiry + "<ReportRemark>" + txtRemark.Text + "</ReportRemark>";
            BLreg.sReportEnquiry = strEnquiry;
            cr.sReportEnquiry = strEnquiry;
            frmRptDialog f = new frmRptDialog(cr);
            f.ShowDialog();
        }

        /// <summary>
        /// Reads the whole chosen file into bytes. Cancel leaves bytes unchanged, and nothing
        /// reaches the database until the next insert or update.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (openFD.ShowDialog() == DialogResult.Cancel) return;
            string sRptFile = openFD.FileName;
            FileStream fs = new FileStream(sRptFile, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            bytes = br.ReadBytes((Int32)fs.Length);
            br.Close();
            fs.Close();
        }

        /// <summary>
        /// Same as btnData_Click, except the loaded template bytes are passed too, so the dialog
        /// can render the report and not only its data.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            JALRABEX.BusinessLayer.CustomReport cr = new JALRABEX.BusinessLayer.CustomReport(JALRABEX.Utility.CurrentAccess.cnPublic);
            cr.sReportCode = txtCode.Text;
            cr.sReportType = JALRABEXCombobox.GetSelectedValueString(cboReportType);
            cr.sReportName = txtName.Text;
            cr.sReportParameter = txtParameter.Text;
            cr.sReportQuery = txtQuery.Text;
            string strEnquiry = "";
            if (txtDescription.Text != "") strEnquiry = strEnquiry + "<ReportDescription>" + txtDescription.Text + "</ReportDescription>";
            if (txtRemark.Text != "") strEnquiry = strEnquiry + "<ReportRemark>" + txtRemark.Text + "</ReportRemark>";
            BLreg.sReportEnquiry = strEnquiry;
            cr.sReportEnquiry = strEnquiry;
            frmRptDialog f = new frmRptDialog(cr, bytes);
            f.ShowDialog();
        }

        /// <summary>
        /// Reset clears the earlier report and its data sources before the new path is set. Each
        /// table becomes a data source named after the table, so its name has to match a dataset
        /// name in the template. Parameters are applied only when the array is non-empty.
        /// </summary>
        private void LoadReportFile(string sRpt, DataSet ds, Microsoft.Reporting.WinForms.ReportParameter[] p)
        {
            rptSample.Reset();
            rptSample.LocalReport.EnableExternalImages = true;
            rptSample.LocalReport.ReportPath = sRpt;
            foreach (DataTable dt in ds.Tables) rptSample.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dt.TableName, dt));
            if (p.Length != 0) rptSample.LocalReport.SetParameters(p);
            rptSample.SetDisplayMode(DisplayMode.PrintLayout);
            rptSample.ZoomMode = ZoomMode.FullPage;
        }
        #endregion

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so the handler returns. Assigning the item
        /// back replaces the list entry, which makes the ListBox show the new text.
        /// </summary>
        private void lstShowOnForm_DoubleClick(object sender, System.EventArgs e)
        {
            if (lstShowOnForm.SelectedIndex < 0) return;
            lstShowOnForm.Items[lstShowOnForm.SelectedIndex] = setListItemSelected(lstShowOnForm.SelectedItem, !isListItemSelected(lstShowOnForm.SelectedItem));
        }

        /// <summary>
        /// Mutates the given item and returns it. For the value FRMX, selecting it sets Text to "*"
        /// followed by 49 spaces and then FRMX; clearing it sets Text back to the value alone.
        /// </summary>
        private JALRABEX.Utility.JALRABEXListItemString setListItemSelected(object ListItem, bool isSelected)
        {
            JALRABEX.Utility.JALRABEXListItemString sSelect = (JALRABEXListItemString)ListItem;
            if (isSelected)
                sSelect.Text = "*".PadRight(50) + sSelect.Value;
            else
                sSelect.Text = sSelect.Value;
            return sSelect;
        }

        /// <summary>
        /// An item counts as selected whenever its Text differs from its Value, so any item whose
        /// text starts out different from its value also reads as selected.
        /// </summary>
        private bool isListItemSelected(object ListItem)
        {
            JALRABEX.Utility.JALRABEXListItemString sSelect = (JALRABEXListItemString)ListItem;
            if (sSelect.Text == sSelect.Value) return false; else return true ;
        }

        /// <summary>
        /// Reformats only the box on the visible tab. On the Enquiry or Menu tab nothing changes.
        /// </summary>
        private void btnAutoIndent_Click(object sender, EventArgs e)
        {
            if (tabReport.SelectedTab == pgParameters) txtParameter.Text = JALRABEX.Utility.JALRABEXUtility.IndentXMLString(txtParameter.Text);
            if (tabReport.SelectedTab == pgQuery) txtQuery.Text = JALRABEX.Utility.JALRABEXUtility.IndentXMLString(txtQuery.Text);
        }

        /// <summary>
        /// Designer layout. It also wires the Load, DoubleClick and button Click handlers, and
        /// limits the file dialog to .rdlc files.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucAuditInfo = new JALRABEX.Utility.ucAuditInfo();
            this.lblBPCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.lblBPName = new System.Windows.Forms.Label();
            this.txtName = new JALRABEX.Utility.ccTextBox();
            this.tabReport = new JALRABEX.Utility.ccTabControl();
            this.pgParameters = new System.Windows.Forms.TabPage();
            this.txtParameter = new JALRABEX.Utility.ccTextBox();
            this.pgEnquiry = new System.Windows.Forms.TabPage();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.pgQuery = new System.Windows.Forms.TabPage();
            this.txtQuery = new JALRABEX.Utility.ccTextBox();
            this.pgMenu = new System.Windows.Forms.TabPage();
            this.lblShowOn = new System.Windows.Forms.Label();
            this.lstShowOnForm = new System.Windows.Forms.ListBox();
            this.rptSample = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnData = new System.Windows.Forms.Button();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.lblReportType = new System.Windows.Forms.Label();
            this.cboReportType = new JALRABEX.Utility.ccComboBox();
            this.btnAutoIndent = new System.Windows.Forms.Button();
            this.txtRemark = new JALRABEX.Utility.ccTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tpgDetail.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.pgParameters.SuspendLayout();
            this.pgEnquiry.SuspendLayout();
            this.pgQuery.SuspendLayout();
            this.pgMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgDetail
            // 
            this.tpgDetail.Controls.Add(this.btnAutoIndent);
            this.tpgDetail.Controls.Add(this.cboReportType);
            this.tpgDetail.Controls.Add(this.lblReportType);
            this.tpgDetail.Controls.Add(this.btnData);
            this.tpgDetail.Controls.Add(this.btnPreview);
            this.tpgDetail.Controls.Add(this.btnLoad);
            this.tpgDetail.Controls.Add(this.rptSample);
            this.tpgDetail.Controls.Add(this.lblBPCode);
            this.tpgDetail.Controls.Add(this.ucAuditInfo);
            this.tpgDetail.Controls.Add(this.txtCode);
            this.tpgDetail.Controls.Add(this.lblBPName);
            this.tpgDetail.Controls.Add(this.txtName);
            this.tpgDetail.Controls.Add(this.tabReport);
            this.tpgDetail.Location = new System.Drawing.Point(4, 28);
            this.tpgDetail.Size = new System.Drawing.Size(984, 715);
            this.tpgDetail.Controls.SetChildIndex(this.tabReport, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtName, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblBPName, 0);
            this.tpgDetail.Controls.SetChildIndex(this.txtCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.ucAuditInfo, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblBPCode, 0);
            this.tpgDetail.Controls.SetChildIndex(this.rptSample, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnLoad, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnPreview, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnData, 0);
            this.tpgDetail.Controls.SetChildIndex(this.lblReportType, 0);
            this.tpgDetail.Controls.SetChildIndex(this.cboReportType, 0);
            this.tpgDetail.Controls.SetChildIndex(this.btnAutoIndent, 0);
            // 
            // ucAuditInfo
            // 
            this.ucAuditInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAuditInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAuditInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucAuditInfo.Location = new System.Drawing.Point(656, 6);
            this.ucAuditInfo.Name = "ucAuditInfo";
            this.ucAuditInfo.Size = new System.Drawing.Size(320, 106);
            this.ucAuditInfo.TabIndex = 10;
            // 
            // lblBPCode
            // 
            this.lblBPCode.Location = new System.Drawing.Point(20, 20);
            this.lblBPCode.Name = "lblBPCode";
            this.lblBPCode.Size = new System.Drawing.Size(50, 16);
            this.lblBPCode.TabIndex = 8;
            this.lblBPCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(80, 17);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 20;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 23);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // lblBPName
            // 
            this.lblBPName.Location = new System.Drawing.Point(20, 60);
            this.lblBPName.Name = "lblBPName";
            this.lblBPName.Size = new System.Drawing.Size(50, 16);
            this.lblBPName.TabIndex = 9;
            this.lblBPName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 57);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(541, 23);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            // 
            // tabReport
            // 
            this.tabReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabReport.Controls.Add(this.pgParameters);
            this.tabReport.Controls.Add(this.pgEnquiry);
            this.tabReport.Controls.Add(this.pgQuery);
            this.tabReport.Controls.Add(this.pgMenu);
            this.tabReport.Location = new System.Drawing.Point(23, 87);
            this.tabReport.Name = "tabReport";
            this.tabReport.SelectedIndex = 0;
            this.tabReport.Size = new System.Drawing.Size(494, 450);
            this.tabReport.TabIndex = 3;
            // 
            // pgParameters
            // 
            this.pgParameters.Controls.Add(this.txtParameter);
            this.pgParameters.Location = new System.Drawing.Point(4, 25);
            this.pgParameters.Name = "pgParameters";
            this.pgParameters.Padding = new System.Windows.Forms.Padding(3);
            this.pgParameters.Size = new System.Drawing.Size(486, 421);
            this.pgParameters.TabIndex = 0;
            this.pgParameters.Text = "Parameters";
            this.pgParameters.UseVisualStyleBackColor = true;
            // 
            // txtParameter
            // 
            this.txtParameter.AcceptsReturn = true;
            this.txtParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParameter.HideSelection = false;
            this.txtParameter.Location = new System.Drawing.Point(3, 3);
            this.txtParameter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtParameter.Multiline = true;
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtParameter.Size = new System.Drawing.Size(480, 415);
            this.txtParameter.TabIndex = 0;
            this.txtParameter.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtParameter.WordWrap = false;
            // 
            // pgEnquiry
            // 
            this.pgEnquiry.Controls.Add(this.label2);
            this.pgEnquiry.Controls.Add(this.label1);
            this.pgEnquiry.Controls.Add(this.txtRemark);
            this.pgEnquiry.Controls.Add(this.txtDescription);
            this.pgEnquiry.Location = new System.Drawing.Point(4, 25);
            this.pgEnquiry.Name = "pgEnquiry";
            this.pgEnquiry.Padding = new System.Windows.Forms.Padding(3);
            this.pgEnquiry.Size = new System.Drawing.Size(486, 421);
            this.pgEnquiry.TabIndex = 1;
            this.pgEnquiry.Text = "Enquiry";
            this.pgEnquiry.UseVisualStyleBackColor = true;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.HideSelection = false;
            this.txtDescription.Location = new System.Drawing.Point(1, 27);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(484, 180);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.WordWrap = false;
            // 
            // pgQuery
            // 
            this.pgQuery.Controls.Add(this.txtQuery);
            this.pgQuery.Location = new System.Drawing.Point(4, 25);
            this.pgQuery.Name = "pgQuery";
            this.pgQuery.Padding = new System.Windows.Forms.Padding(3);
            this.pgQuery.Size = new System.Drawing.Size(486, 421);
            this.pgQuery.TabIndex = 2;
            this.pgQuery.Text = "Query";
            this.pgQuery.UseVisualStyleBackColor = true;
            // 
            // txtQuery
            // 
            this.txtQuery.AcceptsReturn = true;
            this.txtQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQuery.HideSelection = false;
            this.txtQuery.Location = new System.Drawing.Point(3, 3);
            this.txtQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQuery.Size = new System.Drawing.Size(480, 415);
            this.txtQuery.TabIndex = 2;
            this.txtQuery.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtQuery.WordWrap = false;
            // 
            // pgMenu
            // 
            this.pgMenu.Controls.Add(this.lblShowOn);
            this.pgMenu.Controls.Add(this.lstShowOnForm);
            this.pgMenu.Location = new System.Drawing.Point(4, 25);
            this.pgMenu.Name = "pgMenu";
            this.pgMenu.Padding = new System.Windows.Forms.Padding(3);
            this.pgMenu.Size = new System.Drawing.Size(486, 421);
            this.pgMenu.TabIndex = 3;
            this.pgMenu.Text = "Menu";
            this.pgMenu.UseVisualStyleBackColor = true;
            // 
            // lblShowOn
            // 
            this.lblShowOn.AutoSize = true;
            this.lblShowOn.Location = new System.Drawing.Point(7, 7);
            this.lblShowOn.Name = "lblShowOn";
            this.lblShowOn.Size = new System.Drawing.Size(63, 16);
            this.lblShowOn.TabIndex = 4;
            this.lblShowOn.Text = "Show on:";
            // 
            // lstShowOnForm
            // 
            this.lstShowOnForm.FormattingEnabled = true;
            this.lstShowOnForm.ItemHeight = 16;
            this.lstShowOnForm.Location = new System.Drawing.Point(7, 26);
            this.lstShowOnForm.Name = "lstShowOnForm";
            this.lstShowOnForm.Size = new System.Drawing.Size(473, 388);
            this.lstShowOnForm.TabIndex = 0;
            this.lstShowOnForm.DoubleClick += new System.EventHandler(this.lstShowOnForm_DoubleClick);
            // 
            // rptSample
            // 
            this.rptSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rptSample.LocalReport.EnableExternalImages = true;
            this.rptSample.Location = new System.Drawing.Point(532, 122);
            this.rptSample.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rptSample.Name = "rptSample";
            this.rptSample.ShowBackButton = false;
            this.rptSample.ShowContextMenu = false;
            this.rptSample.ShowCredentialPrompts = false;
            this.rptSample.ShowDocumentMapButton = false;
            this.rptSample.ShowExportButton = false;
            this.rptSample.ShowFindControls = false;
            this.rptSample.ShowPageNavigationControls = false;
            this.rptSample.ShowParameterPrompts = false;
            this.rptSample.ShowPromptAreaButton = false;
            this.rptSample.ShowRefreshButton = false;
            this.rptSample.ShowStopButton = false;
            this.rptSample.Size = new System.Drawing.Size(440, 450);
            this.rptSample.TabIndex = 3;
            this.rptSample.TabStop = false;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Location = new System.Drawing.Point(397, 545);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(120, 27);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(271, 545);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(120, 27);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load Report";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnData
            // 
            this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnData.Location = new System.Drawing.Point(145, 545);
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(120, 27);
            this.btnData.TabIndex = 4;
            this.btnData.Text = "Data Preview";
            this.btnData.UseVisualStyleBackColor = true;
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // openFD
            // 
            this.openFD.Filter = "RDLC|*.rdlc";
            this.openFD.InitialDirectory = "C:";
            this.openFD.Title = "Select a report template";
            // 
            // lblReportType
            // 
            this.lblReportType.Location = new System.Drawing.Point(311, 20);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Size = new System.Drawing.Size(80, 16);
            this.lblReportType.TabIndex = 1006;
            this.lblReportType.Text = "Report Type";
            // 
            // cboReportType
            // 
            this.cboReportType.FormattingEnabled = true;
            this.cboReportType.Location = new System.Drawing.Point(397, 16);
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.Size = new System.Drawing.Size(224, 24);
            this.cboReportType.TabIndex = 2;
            // 
            // btnAutoIndent
            // 
            this.btnAutoIndent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAutoIndent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoIndent.Location = new System.Drawing.Point(23, 545);
            this.btnAutoIndent.Name = "btnAutoIndent";
            this.btnAutoIndent.Size = new System.Drawing.Size(120, 27);
            this.btnAutoIndent.TabIndex = 1007;
            this.btnAutoIndent.Text = "Auto Indent";
            this.btnAutoIndent.UseVisualStyleBackColor = true;
            this.btnAutoIndent.Click += new System.EventHandler(this.btnAutoIndent_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.HideSelection = false;
            this.txtRemark.Location = new System.Drawing.Point(1, 239);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRemark.Size = new System.Drawing.Size(484, 180);
            this.txtRemark.TabIndex = 3;
            this.txtRemark.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtRemark.WordWrap = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 18);
            this.label1.TabIndex = 9;
            this.label1.Text = "Description";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 217);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 18);
            this.label2.TabIndex = 10;
            this.label2.Text = "Remark";
            // 
            // frmRptSys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmRptSys";
            this.Text = "Report System";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tpgDetail.ResumeLayout(false);
            this.tpgDetail.PerformLayout();
            this.tabReport.ResumeLayout(false);
            this.pgParameters.ResumeLayout(false);
            this.pgParameters.PerformLayout();
            this.pgEnquiry.ResumeLayout(false);
            this.pgEnquiry.PerformLayout();
            this.pgQuery.ResumeLayout(false);
            this.pgQuery.PerformLayout();
            this.pgMenu.ResumeLayout(false);
            this.pgMenu.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
