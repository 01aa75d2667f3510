/*
 * Builds a parameter dialog for a custom report and then previews, prints or exports that report's
 * data. The report record is either read by code during Load or handed in by a constructor, and
 * its sReportParameter XML lists Parameter nodes. Load turns each node into a label plus input
 * control in pnlFormated, or into a sort option in grdSort. Each input control carries a Tag list
 * of filter name, data type and display name, which getParameterList reads back into name/value
 * pairs. Preview, print and export all fill the report queries from those pairs, wrap them with
 * InsertOrder's ORDER BY and run them, so controls must exist first.
 */
namespace JALRABEX.WinApp
{
    using JALRABEX.BusinessLayer;
    using JALRABEX.Utility;
    using JALRABEX.Utility.DataGridViewCustomColumn;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Xml;

    public partial class frmRptDialog : ccForm
    {
        /// <summary>
        /// sCode is "" when a CustomReport object was passed in, and Load reads the report from the
        /// database only when it is not empty. sFilter holds the default text of an RTEXT parameter
        /// and is later used as the filter title template.
        /// </summary>
        private string sCode, sFilter;
        /// <summary>
        /// BOrpt supplies sReportParameter, sReportQuery, sReportEnquiry and sReportName; when
        /// sCode is set it is created in Load, so it is null until then.
        /// </summary>
        private CustomReport BOrpt;
        /// <summary>
        /// bytes is the report layout used by printReport when sCode is empty.
        /// </summary>
        private byte[] bytes;
        /// <summary>
        /// isDataPreview is set only by the single-argument CustomReport constructor; it turns
        /// Print into a data preview and hides export.
        /// </summary>
        private bool isDataPreview = false;
        /// <summary>
        /// mIsNewReport makes Load read the description from the parameter XML instead of from
        /// sReportEnquiry.
        /// </summary>
        private bool mIsNewReport = false;
        [DllImport("user32.dll")]
        static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);
        /// <summary>
        /// Bar identifier passed to ShowScrollBar; 0 selects the horizontal scroll bar.
        /// </summary>
        const int SB_HORZ = 0x0;


        protected override void OnShown(EventArgs e)
        {
            // Take out horizontal scrollbar. Its result is not checked: where the call fails, or
            // user32 lacks it (Mono: DllNotFound/EntryPointNotFound), the panel keeps its scroll bars.
            try { ShowScrollBar(pnlFormated.Handle, SB_HORZ, false); } catch (TypeLoadException) { }
            base.OnShown(e);
        }

        /// <summary>
        /// Load uses the code to read the report record; bytes stays null, so printReport builds
        /// its layout from the code.
        /// </summary>
        public frmRptDialog(string sCode)
        {
            InitializeComponent();
            this.sCode = sCode;
        }
        /// <summary>
        /// Preview mode: the passed report is used as is, and the OK button and the parameter-less
        /// path both show data instead of printing.
        /// </summary>
        public frmRptDialog(CustomReport BOrpt)
        {
            InitializeComponent();
            this.BOrpt = BOrpt;
            isDataPreview = true;
            this.sCode = "";
        }
        /// <summary>
        /// Print mode with the layout given as bytes; sCode is set to "" so Load does not reload
        /// the report from the database.
        /// </summary>
        public frmRptDialog(CustomReport BOrpt, byte[] bytes)
        {
            InitializeComponent();
            this.BOrpt = BOrpt;
            this.bytes = bytes;
            this.sCode = "";
        }
        /// <summary>
        /// Same as the bytes constructor, plus the flag that selects the ReportDescription node of
        /// the parameter XML as the description source.
        /// </summary>
        public frmRptDialog(CustomReport BOrpt, byte[] bytes, bool aIsNewReport)
        {
            InitializeComponent();
            this.BOrpt = BOrpt;
            this.bytes = bytes;
            this.sCode = "";
            mIsNewReport = aIsNewReport;
        }
        
        /// <summary>
        /// Runs the whole setup: mode captions, sort order choices, loading the report, building
        /// the parameter controls (or acting at once when there are none), and showing the
        /// description.
        /// </summary>
        private void frmRptDialog_Load(object sender, EventArgs e)
        {
            // Preview mode has no export, and the print button becomes OK because btnPrint_Click
            // then previews instead of printing.
            if (isDataPreview)
            {
                this.btnExport.Visible = false;
                this.btnPrint.Text = "OK";
                this.Text = "Data Preview";
            }

            // The two order choices are added before createFormatedControls adds preset sort rows,
            // so the "ASC" and "DESC" values set on SortOrder cells by it and by grdSort_RowsAdded
            // have matching items.
            ccComboBoxColumn SbyOrder = (ccComboBoxColumn)grdSort.Columns["SortOrder"];
            SbyOrder.Items.Add(new JALRABEXListItemString("ASC", "Ascending"));
            SbyOrder.Items.Add(new JALRABEXListItemString("DESC", "Descending"));

            // Only the code-based constructor leaves sCode non-empty; the record is selected by
            // report code, then opened and read into BOrpt's properties.
            if (this.sCode != "")
            {
                this.BOrpt = new CustomReport(CurrentAccess.cnPublic);
                this.BOrpt.sReportCode = this.sCode;
                this.BOrpt.WhereFilter = CustomReport.WhereFilters.sReportCode;
                this.BOrpt.Open(false);
                this.BOrpt.Read();
            }
            
            XmlDocument xml = new XmlDocument();
            // LoadXml throws an XmlException if sReportParameter is not well-formed XML; nothing
            // here catches it, so Load fails.
            xml.LoadXml(this.BOrpt.sReportParameter);
            
            this.sFilter = "";
            // GetElementsByTagName finds Parameter elements at any depth, in document order, which
            // is also the order the controls are laid out in.
            XmlNodeList lstParaNode = xml.GetElementsByTagName("Parameter");
            
            // With no parameters there is nothing to ask, so the dialog acts immediately.
            if (lstParaNode.Count == 0)
            {                
                if (this.isDataPreview)
                {
                    // The preview is shown modally, then Close is posted with BeginInvoke so it
                    // runs after Load has finished instead of inside it.
                    this.previewData();
                    this.BeginInvoke(new MethodInvoker(this.Close));
                }
                else
                    this.printReport(false);
            }
            else
            {
                // Parameters exist, so the dialog stays open and the user triggers print, preview
                // or export with the buttons.
                this.createFormatedControls(lstParaNode);      
            }

            string sDescription = "";
            try
            {
                // Any exception while reading the description is swallowed by the empty catch
                // below, leaving sDescription empty so no label is added.
                if(mIsNewReport)
                {
                    XmlNodeList list = xml.GetElementsByTagName("ReportDescription");
                    if (list.Count > 0)
                    {
                        sDescription = list[0].InnerText;
                    }
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    // sReportEnquiry is wrapped in a root element so that content with several
                    // top-level elements can still be parsed; only the first ReportDescription
                    // found is used.
                    doc.LoadXml("<ReportEnquiry>" + this.BOrpt.sReportEnquiry + "</ReportEnquiry>");
                    if (doc.GetElementsByTagName("ReportDescription").Count != 0)
                        sDescription = doc.GetElementsByTagName("ReportDescription")[0].InnerText;
                }
            }
            catch
            {

            }
                // The label goes into pDescription, a top-down flow panel with auto scroll, so a
                // long description scrolls instead of overlapping the buttons.
                if (sDescription != "")
                {
                Label lblDesc = new Label();
                lblDesc.Text = "Description:" + Environment.NewLine + sDescription;
                lblDesc.Name = "lblReportDescription";
                lblDesc.AutoSize = true;
                pDescription.Controls.Add(lblDesc);
                }
   
        }

        /// <summary>
        /// For each Parameter node reads its FilterName, DisplayName, DataType and Default children
        /// (names compared case-insensitively), builds a label and a control for the data type, and
        /// places them in columns in pnlFormated. SORT parameters become SortBy choices and, with
        /// an ASC/DESC default, preset grid rows; RTEXT only sets sFilter. Unknown data types get a
        /// label that is never added, since no control is made. Finally the sort grid and its arrow
        /// buttons are shown only if some SORT parameter exists.
        /// </summary>
        private void createFormatedControls(XmlNodeList lstNode)
        {
            Control lbl = null;
            Control ctrl = null;
            // nextTop and startLeft are the next free position; a column runs down from top 0 and
            // the next column starts 235 pixels to the right.
            int nextTop = 0;
            int startLeft = 0;
            int ctrlHeight = 0;
            int dispHeight = 0;

            ccComboBoxColumn cbo = (ccComboBoxColumn)grdSort.Columns["SortBy"];
            List<JALRABEXListItemString> lstSort = new List<JALRABEXListItemString>();

            List<string> lstPara = new List<string>();
            bool blnSort = false;
            String sFilterName, sDisplayName, sDatatype, sDefaultValue;

            foreach (XmlNode NodeParameter in lstNode)
            {
                ctrl = null;
                lbl = null;
                sFilterName = "";
                sDisplayName = "";
                sDatatype = "";
                sDefaultValue = "";

                // Child elements with other names are ignored, and a missing child leaves its
                // value "", e.g. no Default means an empty text box and no preset selection.
                foreach (XmlNode NodeChild in NodeParameter.ChildNodes)
                {
                    switch (NodeChild.Name.ToUpper())
                    {
                        case "FILTERNAME":
                            sFilterName = NodeChild.InnerText;
                            break;
                        case "DISPLAYNAME":
                            sDisplayName = NodeChild.InnerText;
                            break;
                        case "DATATYPE":
                            sDatatype = NodeChild.InnerText;
                            break;
                        case "DEFAULT":
                            sDefaultValue = NodeChild.InnerText;
                            break;

                    }
                }
                // SORT parameters get no label because they are shown only as grid choices; every
                // other type gets one, so lbl is non-null whenever ctrl is.
                if (sDatatype.ToUpper() != "SORT")
                {
                    Label lblName = new Label();

                    lblName.Text = sDisplayName;
                    // Label and control names are a type prefix plus the filter name, e.g.
                    // FilterName "Branch" with DATE gives "lblBranch" and "dtpBranch".
                    lblName.Name = "lbl" + sFilterName;
                    lblName.AutoSize = true;
                    lbl = lblName;
                }

                // A fresh list per parameter, so each control's Tag keeps its own [filter name,
                // data type, display name], the layout getParameterList relies on.
                lstPara = new List<string>();
                lstPara.Add(sFilterName);
                lstPara.Add(sDatatype);
                lstPara.Add(sDisplayName);

                switch (sDatatype.ToUpper())
                {
                    // RTEXT makes no control; if several RTEXT parameters exist, the last one's
                    // default becomes sFilter.
                    case "RTEXT":
                        this.sFilter = sDefaultValue;
                        break;
                    case "SORT":
                        blnSort = true;
                        // The sort choice stores the filter name as value (the field used in ORDER
                        // BY) and the display name as text.
                        cbo.Items.Add(new JALRABEXListItemString(sFilterName, sDisplayName));
                        // Only an ASC or DESC default (any case) creates a preset row; the pair
                        // stored is field name and upper-cased order.
                        if (sDefaultValue.ToUpper() == "ASC" || sDefaultValue.ToUpper() == "DESC")
                            lstSort.Add(new JALRABEXListItemString(sFilterName, sDefaultValue.ToUpper()));
                        break;
                    case "TEXT":
                    case "NUMBER":
                        ccTextBox txt = new ccTextBox();
                        // NUMBER and TEXT differ only in the text box type; both take the default
                        // value as initial text.
                        if (sDatatype.ToUpper() == "NUMBER")
                            txt.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
                        else
                            txt.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
                        
                        txt.Name = "txt" + sFilterName;
                        txt.Tag = lstPara;
                        txt.Width = 150;
                        txt.Text = sDefaultValue;
                        ctrl = txt;
                        break;

                    case "DATE":
                        ccDateTimePicker dtp = new ccDateTimePicker();
                       
                        dtp.Name = "dtp" + sFilterName;
                        dtp.Format = DateTimePickerFormat.Custom;
                        dtp.CustomFormat = CurrentAccess.sDateFormat;
                        dtp.Tag = lstPara;
                        dtp.Width = 150;
                        // MONTHBEGIN and MONTHEND (any case) set the first or last day of the
                        // current month; any other default leaves the picker's own initial value.
                        if (sDefaultValue.ToUpper() == "MONTHBEGIN")
                            dtp.Value = JALRABEXDate.MonthStart(JALRABEXDate.Now());
                        else if (sDefaultValue.ToUpper() == "MONTHEND")
                            dtp.Value = JALRABEXDate.MonthEnd(JALRABEXDate.Now());
                        ctrl = dtp;
                        break;

                    case "BOOLEAN":
                        CheckBox chk = new CheckBox();
                        chk.Name = "chk" + sFilterName;
                        chk.Text = "";
                        chk.Tag = lstPara;
                        ctrl = chk;
                        break;

                    case "COMBO3":
                        ccComboBox cbo3 = new ccComboBox();
                        cbo3.Name = "cbo" + sFilterName;
                        cbo3.Tag = lstPara;

                        // Three-state choice: "N/A" has value "", which getParameterList leaves
                        // out of the parameter list, while Yes and No give "1" and "0".
                        cbo3.Items.Add(new JALRABEXListItemString("", "N/A"));
                        cbo3.Items.Add(new JALRABEXListItemString("1", "Yes"));
                        cbo3.Items.Add(new JALRABEXListItemString("0", "No"));

                        cbo3.Width = 150;
                        ctrl = cbo3;
                        break;
                    case "COMBO":
                        ccComboBox cboc = new ccComboBox();
                        cboc.Name = "cbo" + sFilterName;
                        cboc.Tag = lstPara;
                        // For COMBO the Default text names the list to load, not a selected value;
                        // other defaults leave the combo empty.
                        if (sDefaultValue.ToUpper() == "BANK")
                            JALRABEXLoadCombo.loadCboChart(cboc, "Bank");
                        else if (sDefaultValue.ToUpper() == "QUOTATION")
                            JALRABEXLoadCombo.loadCboQuotation(cboc);
                        cboc.Width = 150;
                        ctrl = cboc;
                        break;
                    case "COMBOLIST":
                        ccComboBox cbom = new ccComboBox();
                        // DropDownList limits COMBOLIST to its loaded items; it loads bank, job or
                        // employee lists depending on Default.
                        cbom.DropDownStyle = ComboBoxStyle.DropDownList;
                        cbom.Name = "cbo" + sFilterName;
                        cbom.Tag = lstPara;
                        if (sDefaultValue.ToUpper() == "BANK")
                            JALRABEXLoadCombo.loadCboChart(cbom, "Bank");
                        else if (sDefaultValue.ToUpper() == "JOB")
                            JALRABEXLoadCombo.loadCboJob(cbom);
                        else if (sDefaultValue.ToUpper() == "EMPLOYEE")
                            JALRABEXLoadCombo.loadCboEmployee(cbom);
                        cbom.Width = 150;
                        ctrl = cbom;
                        break;
                    case "COMBOTEXT":
                        ucComboTextbox ucCT = new ucComboTextbox();
                        ucCT.Name = "ucCT" + sFilterName;
                        ucCT.Tag = lstPara;
                        // The combo part of the combo-textbox is filled with quotations or
                        // customers depending on Default; getParameterList reads only its Txt
                        // value.
                        if (sDefaultValue.ToUpper() == "QUOTATION")
                            JALRABEXLoadCombo.loadCboQuotation(ucCT.cbo);
                        else if (sDefaultValue.ToUpper() == "CUSTOMER")
                            JALRABEXLoadCombo.loadCboCustomer(ucCT.cbo);
                        ucCT.Width = 150;
                        ctrl = ucCT;
                        break;
                    case "MULTI_ACC":
                        // The MULTI_* cases differ only in filter Type and height: 140 for job and
                        // item, 120 for the others, all 230 wide so they fit in a 235-pixel
                        // column.
                        ucMultiFilterValue mfv = new ucMultiFilterValue();
                        mfv.Width = 230;
                        mfv.Height = 120;
                        mfv.Name = "ucMFV" + sFilterName;
                        mfv.Display = sDisplayName;
                        mfv.Type = MultiFilterType.Account;
                        mfv.Tag = lstPara;
                        ctrl = mfv;
                        break;
                    case "MULTI_JOB":
                        ucMultiFilterValue mfv2 = new ucMultiFilterValue();
                        mfv2.Width = 230;
                        mfv2.Height = 140;
                        mfv2.Name = "ucMFV" + sFilterName;
                        mfv2.Display = sDisplayName;
                        mfv2.Type = MultiFilterType.Job;
                        mfv2.Tag = lstPara;
                        ctrl = mfv2;
                        break;
                    case "MULTI_BP":
                        ucMultiFilterValue mfv3 = new ucMultiFilterValue();
                        mfv3.Width = 230;
                        mfv3.Height = 120;
                        mfv3.Name = "ucMFV" + sFilterName;
                        mfv3.Display = sDisplayName;
                        mfv3.Type = MultiFilterType.BP;
                        mfv3.Tag = lstPara;
                        ctrl = mfv3;
                        break;
                    case "MULTI_EMP":
                        ucMultiFilterValue mfv4 = new ucMultiFilterValue();
                        mfv4.Width = 230;
                        mfv4.Height = 120;
                        mfv4.Name = "ucMFV" + sFilterName;
                        mfv4.Display = sDisplayName;
                        mfv4.Type = MultiFilterType.Employee;
                        mfv4.Tag = lstPara;
                        ctrl = mfv4;
                        break;
                    case "MULTI_ITEM":
                        ucMultiFilterValue mfv5 = new ucMultiFilterValue();
                        mfv5.Width = 230;
                        mfv5.Height = 140;
                        mfv5.Name = "ucMFV" + sFilterName;
                        mfv5.Display = sDisplayName;
                        mfv5.Type = MultiFilterType.Item;
                        mfv5.Tag = lstPara;
                        ctrl = mfv5;
                        break;

                }
                if (ctrl != null)
                {
                    // A label and its control are kept together in one column, so the space needed
                    // is their combined height.
                    ctrlHeight = lbl.Height + ctrl.Height ;                

                    // If the pair is taller than the panel's client area, the loop is skipped and
                    // both keep their default location; this guard also keeps the loop from
                    // running forever.
                    if (pnlFormated.ClientSize.Height >= ctrlHeight)
                    {
                        while (true)
                        {
                            // When the pair does not fit below nextTop, the else branch moves to a
                            // new column with top 0; since the pair fits in the full height, the
                            // next pass always places it.
                            dispHeight = pnlFormated.ClientSize.Height - nextTop;
                            if (dispHeight >= ctrlHeight)
                            {
                                lbl.Location = new Point(startLeft, nextTop);
                                nextTop = nextTop + lbl.Height;
                                ctrl.Location = new Point(startLeft, nextTop);
                                nextTop = nextTop + ctrl.Height;
                                // Rounds the next top up to the next multiple of 55, always
                                // strictly above: e.g. a 20-pixel label and 23-pixel box from top
                                // 0 end at 43, giving 55; a 20-pixel label and 120-pixel filter
                                // from 55 end at 195, giving 220.
                                nextTop = (nextTop / 55 + 1) * 55;
                                // With 235-pixel columns in a 465-pixel wide panel, a second
                                // column of 230-wide filters ends at 465 and still fits, while a
                                // third column starting at 470 turns on auto scroll.
                                if (ctrl.Location.X + ctrl.Width > pnlFormated.ClientSize.Width || lbl.Location.X + lbl.Width > pnlFormated.ClientSize.Width)
                                    pnlFormated.AutoScroll = true;

                                break;
                            }
                            else
                            {
                                startLeft = startLeft + 235;
                                nextTop = 0;
                            }
                        }
                    }
                    pnlFormated.Controls.Add(lbl);
                    pnlFormated.Controls.Add(ctrl);
                } //ctrl not null
            } //foreach lstNode

            //sort
            grdSort.Visible = blnSort;
            // The up and down buttons only reorder sort rows, so they follow the grid's
            // visibility.
            btnUp.Visible = blnSort;
            btnDown.Visible = blnSort;
            int nRow;
            foreach (var item in lstSort)
            {
                // Rows.Add raises RowsAdded, which may set the order to ASC first; the next two
                // lines then set the preset field and order, so the preset wins.
                nRow = grdSort.Rows.Add();
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdSort.Rows[nRow].Cells["SortBy"], item.Value);
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdSort.Rows[nRow].Cells["SortOrder"], item.Text);
            }
        }

        #region Button Events

        /// <summary>
        /// In preview mode the dialog stays open after showing data, so several parameter sets can
        /// be previewed; otherwise printReport(true) prints and leaves the dialog open.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.isDataPreview)
            {
                this.previewData();
                return;
            }
            
            this.printReport(true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Moves the selected sort row one place up by swapping cell values with the row above; the
        /// new-row placeholder and the first row are not moved.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (grdSort.CurrentRow == null)
                return;
            if (grdSort.CurrentRow.IsNewRow)
                return;
            if (grdSort.CurrentRow.Index == 0)
                return;
            SwapRows(grdSort, grdSort.CurrentRow.Index, grdSort.CurrentRow.Index - 1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (grdSort.CurrentRow == null)
                return;
            if (grdSort.CurrentRow.IsNewRow)
                return;
            // The check assumes the grid ends with its new-row placeholder, so Count - 2 is the
            // last real row: with three sort rows Count is 4 and the row at index 2 cannot move
            // down.
            if (grdSort.CurrentRow.Index == grdSort.Rows.Count - 2)
                return;
            SwapRows(grdSort, grdSort.CurrentRow.Index, grdSort.CurrentRow.Index + 1);
        }

        /// <summary>
        /// Gives newly added sort rows an ASC order. It uses the current row when one exists, else
        /// the added row's index, and skips index 0, so a row at index 0 gets no default here.
        /// </summary>
        private void grdSort_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int nRow = 0;
            if (grdSort.CurrentRow == null)
                nRow = e.RowIndex;
            else
                nRow = grdSort.CurrentRow.Index;

            if (nRow > 0)
                JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)grdSort.Rows[nRow].Cells["SortOrder"], "ASC");
        }

        /// <summary>
        /// Swaps two rows column by column: combo cells by their selected value strings, other
        /// cells by Value, then moves the current cell to the swapped row in the same column so
        /// repeated clicks keep moving the same entry.
        /// </summary>
        private void SwapRows(DataGridView dgv, int iCurrent, int iSwap)
        {
            string sNewValue;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i] is ccComboBoxColumn)
                {
                    // The current row's value is saved first, since the next line overwrites it
                    // with the other row's value.
                    sNewValue = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dgv[i, iCurrent]);
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dgv[i, iCurrent], JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)dgv[i, iSwap]));
                    JALRABEXCombobox.SetSelectedValue((ccComboBoxCell)dgv[i, iSwap], sNewValue);
                }
                else
                {
                    sNewValue = dgv[i, iCurrent].Value.ToString();
                    dgv[i, iCurrent].Value = dgv[i, iSwap].Value;
                    dgv[i, iSwap].Value = sNewValue;
                }
            }
            int nCell = dgv.CurrentCell.ColumnIndex;
            dgv.CurrentCell = dgv[nCell, iSwap];
        }

        #region pravate functions
        
        /// <summary>
        /// Fills the report queries with the current parameter values and sort order, runs them,
        /// and shows the result in a modal data sample form.
        /// </summary>
        private void previewData()
        {
            // The same four steps (split queries, collect parameters, substitute, add ORDER BY)
            // are repeated in printReport and btnExport_Click, and must stay in this order because
            // InsertOrder wraps the already-filled query text.
            List<JALRABEXListItemString> lstQuery = JALRABEXUtility.fillCustomQuery(this.BOrpt.sReportQuery);
            List<JALRABEXListItemString> lstPara = this.getParameterList();
            JALRABEXUtility.ReplaceCustomSqlValue(lstQuery, lstPara);
            InsertOrder(lstQuery);
            
            string sFilter = "";
            sFilter = JALRABEXUtility.ReplaceFilterTitleValue(this.sFilter, lstPara);

            DataSet ds = JALRABEXUtility.getCustomSqlDataset(lstQuery);
            JALRABEX.WinApp.frmUI.frmDataSample frm = new JALRABEX.WinApp.frmUI.frmDataSample(ds, lstQuery);
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds the report layout file, runs the queries, and shows the print form. bParameter is
        /// false only on the parameter-less path from Load, where the dialog closes itself
        /// afterwards.
        /// </summary>
        private void printReport(bool bParameter)
        {
            string path;
            // The layout comes from the report code when one was given, otherwise from the bytes
            // passed to the constructor.
            if (sCode != "")
                path = JALRABEXUtility.createCustomReportRDLC(sCode);
            else
                path = JALRABEXUtility.createCustomReportRDLC(bytes);

            string sDatasetName = JALRABEXReportLayout.getDatasetName(path, true);

            List<JALRABEXListItemString> lstQuery = JALRABEXUtility.fillCustomQuery(this.BOrpt.sReportQuery);
            List<JALRABEXListItemString> lstPara = this.getParameterList();

            JALRABEXUtility.ReplaceCustomSqlValue(lstQuery, lstPara);
            InsertOrder(lstQuery);
            
            string sFilter = "";
            sFilter = JALRABEXUtility.ReplaceFilterTitleValue(this.sFilter, lstPara);

            List<string> lstHeader = new List<string>();
            // Header values are kept as "|Name=Value|" strings; company and currency entries are
            // added to the same list before it becomes report parameters.
            lstHeader.Add("|ReportTitle=" + this.BOrpt.sReportName + "|");
            JALRABEXReportLayout.getCompanyInfo(lstHeader, CurrentAccess.sCompanyCode);
            JALRABEXReportLayout.getCurrencyInfo(lstHeader, CurrentAccess.sCompanyCurrency);

            DataSet ds = JALRABEXUtility.getCustomSqlDataset(lstQuery);
            // A query set that returns no tables still gets an empty table, so the print form
            // always has a table to bind.
            if (ds.Tables.Count == 0)
            {
                DataTable dat = new DataTable("NewTable");
                ds.Tables.Add(dat);
            }

            JALRABEXPrint myReport = new JALRABEXPrint(path, sDatasetName, ds, JALRABEXReportLayout.getReportParameterList(lstHeader, sFilter, lstPara, path));
            myReport.StartPosition = FormStartPosition.CenterScreen;

            XmlDocument masterDocument = new XmlDocument();
            masterDocument.Load(path);
            // Layouts with SysLine lines need the page count before their line heights can be set,
            // so the first pass is shown with zero opacity and flagged as temporary.
            if (masterDocument.InnerXml.Contains("SysLine"))
            {
                myReport.Opacity = 0;
                myReport.mIsTemp = true;
            }
            myReport.ShowDialog();
            // With more than one page the layout is rewritten for that page count and saved over
            // the same file, and a second print form is shown from it; with one page no second
            // pass is made.
            if (myReport.getTotalPages > 1 && masterDocument.InnerXml.Contains("SysLine"))
            {
                masterDocument.InnerXml = DragAndDropChangeLineHeight(masterDocument, myReport.getTotalPages);
                masterDocument.Save(path);

                myReport.Close();
                JALRABEXPrint myReport2 = new JALRABEXPrint(path, sDatasetName, ds, JALRABEXReportLayout.getReportParameterList(lstHeader, sFilter, lstPara, path));
                myReport2.StartPosition = FormStartPosition.CenterScreen;                
                myReport2.ShowDialog();
            }
            else
                myReport.Opacity = 100;

            // Close is posted instead of called so it runs after the current Load or click
            // handling returns.
            if (!bParameter)
                this.BeginInvoke(new MethodInvoker(this.Close));
        }

        /// <summary>
        /// Rewrites an RDLC layout so its SysLine lines run through every page. Margins, page
        /// height and header/footer heights are read in cm from nodes whose parent is Page,
        /// PageHeader or PageFooter, and the report width is set to 20 cm minus the left and right
        /// margins. Each SysLine under ReportItems gets Top 0 and a height of the printable page
        /// height times the page count, and the body height is set to the same value. Returns the
        /// edited XML text.
        /// </summary>
        private static string DragAndDropChangeLineHeight(XmlDocument xmlMaster, int aTotalPages)
        {
            Unit objLayoutV0_unit = new Unit();

            float margin_Left = 0;
            float margin_Right = 0;
            float A4_widith = 20;

            float margin_Top = 0;
            float margin_Bottom = 0;

            float titleHeight = 0;
            float footerHeight = 0;

            // LeftMargin
            XmlNodeList LeftMarginNodeList = xmlMaster.GetElementsByTagName("LeftMargin");
            // Each of these loops keeps the value of the last matching node whose parent is Page;
            // if none matches, the margin stays 0.
            foreach (XmlNode xmlNode2 in LeftMarginNodeList) { if (xmlNode2.ParentNode.Name == "Page") { margin_Left = JALRABEXConvert.ToFloat(xmlNode2.InnerText.Replace("cm", "")); } }
            // RightMargin
            XmlNodeList RightMarginNodeList = xmlMaster.GetElementsByTagName("RightMargin");
            foreach (XmlNode xmlNode2 in RightMarginNodeList) { if (xmlNode2.ParentNode.Name == "Page") { margin_Right = JALRABEXConvert.ToFloat(xmlNode2.InnerText.Replace("cm", "")); } }

            // TopMargin
            XmlNodeList TopMarginNodeList = xmlMaster.GetElementsByTagName("TopMargin");
            foreach (XmlNode xmlNode2 in TopMarginNodeList) { if (xmlNode2.ParentNode.Name == "Page") { margin_Top = JALRABEXConvert.ToFloat(xmlNode2.InnerText.Replace("cm", "")); } }
            // BottomMargin
            XmlNodeList BottomMarginNodeList = xmlMaster.GetElementsByTagName("BottomMargin");
            foreach (XmlNode xmlNode2 in BottomMarginNodeList) { if (xmlNode2.ParentNode.Name == "Page") { margin_Bottom = JALRABEXConvert.ToFloat(xmlNode2.InnerText.Replace("cm", "")); } }
            // Width
            XmlNodeList WidthNodeList = xmlMaster.GetElementsByTagName("Width");
            foreach (XmlNode xmlNode2 in WidthNodeList) { if (xmlNode2.ParentNode.Name == "Report") { xmlNode2.InnerXml = Convert.ToString(A4_widith - (margin_Left + margin_Right)) + "cm"; } }
            // Line
            XmlNodeList xmlNodeListOfLine = xmlMaster.GetElementsByTagName("Line");
            decimal y_Value = 0;          
            // 29.7 cm is used unless a Page-level PageHeight parses as a number after removing
            // "cm".
            float A4_height = 29.7F;
            XmlNodeList PageHeightNodeList = xmlMaster.GetElementsByTagName("PageHeight");
            foreach (XmlNode xmlNode in PageHeightNodeList)
            {
                if (xmlNode.ParentNode.Name == "Page")
                {
                    float pageHeight = 0;
                    if (float.TryParse(xmlNode.InnerText.Replace("cm", ""), out pageHeight))
                    {
                        A4_height = pageHeight;
                    }
                }
            }
            // PageHeader
            XmlNodeList xmlNodeListOfPageHeader = xmlMaster.GetElementsByTagName("Height");
            // Height nodes are shared by many elements, so only those whose parent is PageHeader
            // or PageFooter are used, as title and footer heights.
            foreach (XmlNode xmlNode in xmlNodeListOfPageHeader) { if (xmlNode.ParentNode.Name == "PageHeader") { titleHeight = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", "")); } else if (xmlNode.ParentNode.Name == "PageFooter") { footerHeight = JALRABEXConvert.ToFloat(xmlNode.InnerText.Replace("cm", "")); } }
            
            // The body height is set along with the SysLine height so the body holds a single line
            // of that length.
            XmlNode xmlNodeBody = xmlMaster.GetElementsByTagName("Body")[0];
            XmlNode xmlNodeOfBodyHeight = xmlNodeBody["Height"];

            foreach (XmlNode xmlNodeOfLine in xmlNodeListOfLine)
            {
                if (xmlNodeOfLine.ParentNode.Name == "ReportItems")
                {
                    // The name tests are substring matches checked in this order, so the first
                    // test that a line's name matches decides how it is edited.
                    if (xmlNodeOfLine.Attributes["Name"].Value.Contains("SysLine"))
                    {
                        foreach (XmlNode xmlNodeLineItem in xmlNodeOfLine)
                        {
                            switch (xmlNodeLineItem.Name)
                            {
                                case "Top":
                                    xmlNodeLineItem.InnerText = "0cm";
                                    break;
                                case "Height":
                                    // All four heights and the page height go through inches
                                    // rounded to five decimals before the difference is converted
                                    // back to cm and multiplied by the page count. Ignoring
                                    // rounding, a 29.7 cm page with 1 cm top and bottom margins, a
                                    // 2 cm header and a 1 cm footer leaves 24.7 cm, so three pages
                                    // give about 74.1 cm.
                                    float titleHeight_New = (float)Math.Round(objLayoutV0_unit.UnitConvertTo((decimal)titleHeight, UnitTypes.Cm, UnitTypes.In).Value, 5);
                                    float footerHeight_New = (float)Math.Round(objLayoutV0_unit.UnitConvertTo((decimal)footerHeight, UnitTypes.Cm, UnitTypes.In).Value, 5);
                                    float margin_Top_New = (float)Math.Round(objLayoutV0_unit.UnitConvertTo((decimal)margin_Top, UnitTypes.Cm, UnitTypes.In).Value, 5);
                                    float margin_Bottom_New = (float)Math.Round(objLayoutV0_unit.UnitConvertTo((decimal)margin_Bottom, UnitTypes.Cm, UnitTypes.In).Value, 5);
                                    float fTotalByInch = titleHeight_New + footerHeight_New + margin_Top_New + margin_Bottom_New;
                                    float fLastLineHeightByInchBeforeFix = (float)Math.Round(objLayoutV0_unit.UnitConvertTo((decimal)A4_height, UnitTypes.Cm, UnitTypes.In).Value, 5);
                                    float fLastLineHeightByInchAfterFix = fLastLineHeightByInchBeforeFix - fTotalByInch;
                                    float fLastLineHeightCmAfterFix = (float)Math.Round(objLayoutV0_unit.UnitConvertTo((decimal)fLastLineHeightByInchAfterFix, UnitTypes.In, UnitTypes.Cm).Value, 5) * aTotalPages;
                                    
                                    // Line height can't be -ve :
                                    if (fLastLineHeightCmAfterFix < 0)
                                        fLastLineHeightCmAfterFix = 0;
                                    xmlNodeLineItem.InnerText = fLastLineHeightCmAfterFix.ToString() + "cm";

                                    // Make body contain only one line
                                    xmlNodeOfBodyHeight.InnerText = fLastLineHeightCmAfterFix.ToString() + "cm";
                                    break;
                                case "Left":
                                    // The SysLine's Left is kept in y_Value and later used for the
                                    // width of SysFirstLine and SysLastLine; lines are handled in
                                    // document order, so only a SysLine that comes earlier sets
                                    // it, and without one the width becomes -0.02 cm.
                                    y_Value = JALRABEXConvert.ToDecimal(xmlNodeLineItem.InnerText.Replace("cm", ""));
                                    break;
                            }
                        }
                    }
                    else if (xmlNodeOfLine.Attributes["Name"].Value.Contains("SystemNameHeaderLine"))
                    {
                        foreach (XmlNode xmlNodeLineItem in xmlNodeOfLine)
                        {
                            switch (xmlNodeLineItem.Name)
                            {
                                case "Top":
                                    // The header line is placed 0.1 cm above the bottom of the
                                    // page header, e.g. 1.9 cm for a 2 cm header.
                                    xmlNodeLineItem.InnerText = Convert.ToString(titleHeight - 0.1) + "cm";
                                    break;
                            }
                        }
                    }
                    else if (xmlNodeOfLine.Attributes["Name"].Value.Contains("SystemNameFooterLine"))
                    {
                        foreach (XmlNode xmlNodeLineItem in xmlNodeOfLine)
                        {
                            switch (xmlNodeLineItem.Name)
                            {
                                case "Top":
                                    xmlNodeLineItem.InnerText = "0.01411cm";
                                    break;
                            }
                        }
                    }
                    else if (xmlNodeOfLine.Attributes["Name"].Value.Contains("SysFirstLine"))
                    {
                        foreach (XmlNode xmlNodeLineItem in xmlNodeOfLine)
                        {
                            switch (xmlNodeLineItem.Name)
                            {
                                case "Top":
                                    break;
                                case "Width":
                                    decimal width_Value = y_Value;
                                    // Width is the remembered SysLine Left minus 0.02 cm, e.g.
                                    // Left 18 cm gives 17.98cm.
                                    xmlNodeLineItem.InnerText = Convert.ToString(width_Value - 0.02M) + "cm";
                                    break;
                            }
                        }
                    }
                    else if (xmlNodeOfLine.Attributes["Name"].Value.Contains("SysLastLine"))
                    {
                        foreach (XmlNode xmlNodeLineItem in xmlNodeOfLine)
                        {
                            switch (xmlNodeLineItem.Name)
                            {
                                case "Top":
                                    // The last line sits 0.7325 cm above the bottom of one page's
                                    // printable height, e.g. 24.7 cm printable gives 23.9675 cm.
                                    float top_Value = A4_height - (titleHeight + footerHeight + margin_Top + margin_Bottom) - 0.7325F;
                                    xmlNodeLineItem.InnerText = Convert.ToString(top_Value) + "cm";
                                    break;
                                case "Width":
                                    decimal width_Value = y_Value;
                                    xmlNodeLineItem.InnerText = Convert.ToString(width_Value - 0.02M) + "cm";
                                    break;
                            }
                        }
                    }
                }
            }
            return xmlMaster.InnerXml;
        }

        /// <summary>
        /// Reads every parameter control in pnlFormated back into a list of filter name and value
        /// pairs; labels and other controls are skipped by type, and controls whose Tag has an
        /// empty name or type are skipped too.
        /// </summary>
        private List<JALRABEXListItemString> getParameterList()
        {
            List<JALRABEXListItemString> lstResult = new List<JALRABEXListItemString>();
            string sFilterName, sDataType, sDisplayName;
            string sValue = ""; 

            foreach (Control ctrl in this.pnlFormated.Controls)
            {
                sFilterName = "";
                sDataType = "";
                sDisplayName = "";

                // Only these control types are created with a Tag list, so the cast below relies
                // on that pairing.
                if (ctrl is ccTextBox || ctrl is ccDateTimePicker || ctrl is System.Windows.Forms.CheckBox || ctrl is ccComboBox || ctrl is ucComboTextbox || ctrl is ucMultiFilterValue)
                {
                    List<string> lstPara = (List<string>)ctrl.Tag;
                    sFilterName = lstPara[0];
                    sDataType = lstPara[1];
                    sDisplayName = lstPara[2];
                }
                else
                {
                    continue;
                }

                if (sFilterName == "" || sDataType == "")
                {
                    continue;
                }
                switch (sDataType.ToUpper())
                {
                    case "TEXT":
                    case "NUMBER":

                        if (ctrl.Text != "")
                        {
                            // Single quotes are doubled because the value is substituted into SQL
                            // text; an empty text box adds no pair at all.
                            lstResult.Add(new JALRABEXListItemString(sFilterName, ctrl.Text.Replace("'","''")));
                        }
                        break;

                    case "BOOLEAN":
                        // A check box always adds a pair, "1" when checked and "0" otherwise.
                        if (((CheckBox)ctrl).Checked)
                            lstResult.Add(new JALRABEXListItemString(sFilterName, "1"));
                        else
                            lstResult.Add(new JALRABEXListItemString(sFilterName, "0"));
                        break;

                    case "COMBO3":
                        sValue = JALRABEXCombobox.GetSelectedValueString((ccComboBox)ctrl);
                        // COMBO3 and COMBO add nothing when the selected value is "", e.g. COMBO3
                        // left on "N/A".
                        if (sValue != "")
                            lstResult.Add(new JALRABEXListItemString(sFilterName, sValue));
                        break;

                    case "COMBO":
                        sValue = JALRABEXCombobox.GetSelectedValueString((ccComboBox)ctrl);
                        if (sValue != "")
                            lstResult.Add(new JALRABEXListItemString(sFilterName, sValue));
                        break;

                    case "COMBOLIST":
                        sValue = JALRABEXCombobox.GetSelectedValueString((ccComboBox)ctrl);
                        // COMBOLIST adds its value even when it is "".
                        lstResult.Add(new JALRABEXListItemString(sFilterName, sValue));
                        break;

                    case "DATE":
                        DateTime dt = ((ccDateTimePicker)ctrl).Value;
                        // Dates are always added, formatted as yyyy-MM-dd, e.g. 2024-01-31 style
                        // text.
                        lstResult.Add(new JALRABEXListItemString(sFilterName, dt.ToString("yyyy-MM-dd")));
                        break;

                    case "COMBOTEXT":
                        sValue = ((ucComboTextbox)ctrl).Txt;
                        // Txt may be null, which is added as is; otherwise single quotes are
                        // doubled like the text box case.
                        if (sValue != null)
                            sValue = sValue.Replace("'", "''");
                        lstResult.Add(new JALRABEXListItemString(sFilterName, sValue));
                        break;

                    case "MULTI_ACC":
                    case "MULTI_JOB":
                    case "MULTI_BP":
                    case "MULTI_EMP":
                    case "MULTI_ITEM":
                        sValue = ((ucMultiFilterValue)ctrl).WhereString;
                        // A multi filter adds nothing when its where string is empty or exactly
                        // "'All'".
                        if (!string.IsNullOrEmpty(sValue) && sValue != "'All'")
                            lstResult.Add(new JALRABEXListItemString(sFilterName, sValue));
                        break;
                }
            }
            return lstResult;
        }

        /// <summary>
        /// Builds an ORDER BY list from the sort grid rows in order and wraps every query with it.
        /// Rows with an empty field or order are skipped, and a field listed twice makes the method
        /// return without changing any query. Rows (Name, ASC) then (Date, DESC) turn query q into
        /// "SELECT * FROM (q) a ORDER BY Name, Date DESC".
        /// </summary>
        private void InsertOrder(List<JALRABEXListItemString> lstQuery)
        {
            string order = "";
            List<string> lstSort = new List<string>();
            foreach (DataGridViewRow r in grdSort.Rows)
            {
                if (r.IsNewRow)
                    continue;

                string fieldName = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)r.Cells["SortBy"]);
                string sortOrder = JALRABEXCombobox.GetSelectedValueString((ccComboBoxCell)r.Cells["SortOrder"]); ;

                if (fieldName == "" || sortOrder == "")
                {
                    continue;
                }
                // The return here discards the whole sort, not just the repeated row.
                if (lstSort.Contains(fieldName))
                    return;

                lstSort.Add(fieldName);
                if (sortOrder == "ASC")
                {
                    if (order == "")
                        order = order + fieldName;
                    else
                        order = order + ", " + fieldName;
                }
                else if (sortOrder == "DESC")
                {
                    if (order == "")
                        order = order + fieldName + " DESC";
                    else
                        order = order + ", " + fieldName + " DESC";
                }
            }
            // With no usable sort rows the queries are left unchanged.
            if (order == "")
                return;
            foreach (JALRABEXListItemString l in lstQuery)
                l.Text = "SELECT * FROM (" + l.Text + ") a ORDER BY " + order;
        }

        /// <summary>
        /// Runs the filled and sorted queries and writes the first table to a comma-separated
        /// (.csv) or tab-separated (.txt) file, header row first. Cancelling the save dialog keeps
        /// this dialog open; otherwise it closes afterwards whether or not a file was written.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            List<JALRABEXListItemString> lstQuery = JALRABEXUtility.fillCustomQuery(this.BOrpt.sReportQuery);
            List<JALRABEXListItemString> lstPara = this.getParameterList();
            JALRABEXUtility.ReplaceCustomSqlValue(lstQuery, lstPara);
            InsertOrder(lstQuery);

            DataSet ds = JALRABEXUtility.getCustomSqlDataset(lstQuery);
            SaveFileDialog serialiseDialog = new SaveFileDialog();
            serialiseDialog.InitialDirectory = "c:\\";
            serialiseDialog.Filter = "CSV (Comma delimited) (*.csv)|*.csv|Text (Tab delimited) (*.txt)|*.txt";

            serialiseDialog.FilterIndex = 1;

            serialiseDialog.RestoreDirectory = true;
            serialiseDialog.OverwritePrompt = true;
            if (serialiseDialog.ShowDialog() != DialogResult.OK)
                return;

            // The extension is the last four characters of the chosen name; Math.Max keeps
            // Substring in range for names shorter than four characters, and any extension other
            // than .csv or .txt writes nothing.
            string ext = serialiseDialog.FileName.Substring(Math.Max(0, serialiseDialog.FileName.Length - 4));

            if ((ext == ".txt") || (ext == ".csv"))
            {
                string delimeter = "";
                if (ext == ".txt")
                    delimeter = "\t";
                else if (ext == ".csv")
                    delimeter = ",";

                bool first = true;
                // The file is overwritten, not appended to, since the second argument is false.
                StreamWriter writer = new StreamWriter(serialiseDialog.FileName, false);

                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    if (first) first = false;
                    else writer.Write(delimeter);
                    writer.Write(col.ColumnName);
                }
                writer.Write(writer.NewLine);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    first = true;
                    foreach (DataColumn col in ds.Tables[0].Columns)
                    {
                        if (first) first = false;
                        else writer.Write(delimeter);

                        if (ext == ".csv")
                        {
                            // Concatenating with "" turns null and DBNull values into "".
                            string wholeItem = row[col] + "";
                            // A CSV value is quoted only when it contains a comma or a line feed,
                            // and its inner quotes are doubled then: a,"b becomes "a,""b".
                            if (wholeItem.Contains(",") || wholeItem.Contains("\n"))
                                wholeItem = "\"" + wholeItem.Replace("\"", "\"\"") + "\"";
                            writer.Write(wholeItem);
                        }
                        else
                            writer.Write(row[col] + "");
                    }
                    writer.Write(writer.NewLine);
                }
                writer.Close();
            }
            this.Close();
            return;
        }
        #endregion

        /// <summary>
        /// Lets a caller remove the cancel button before showing the dialog; the form has no
        /// control box, so closing is then left to print, export or the parameter-less path.
        /// </summary>
        public void HideCancel()
        {
            btnCancel.Visible = false;
        }

    }
}
