/*
 * Shows a dialog where the user picks a subreport of one main report and ticks style options, then
 * hands the choice back through public properties. The constructor loads ReportList.xml and binds
 * the subreport list to the combo box. Each selection change rebuilds the option list from
 * ReportOption.xml, filtered by that subreport's ReportName, and sets the list's enabled state and
 * ticks. OK reads both XML documents to fill the subreport code, name, titles and a pipe-delimited
 * option string. The mIsSystemCheckItem flag is raised around every tick change the code makes, so
 * the ItemCheck handler only screens the user's own clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmRpt
{
    public partial class frmRptPrintOption : ccForm
    {
        /// <summary>
        /// Main report identity from the constructor; used as Code and Type in every ReportList.xml
        /// lookup.
        /// </summary>
        private string mMainReportTitle;
        private string mMainReportCode;
        private string mMainReportType;
        private List<JALRABEXListItemString> mList;
        private XmlDocument mXmlDocument;
        /// <summary>
        /// Set by CreateReportOptionByPhysicalReportCode on each selection change; btnOK_Click
        /// reads it only while the option list is enabled, and the list is only enabled after that
        /// reload.
        /// </summary>
        private XmlDocument mReportOptionXmlDocument;
        /// <summary>
        /// Rows are added in the same order the checked list shows them, so a row's index in this
        /// table is also its item index in chkbReportOption.
        /// </summary>
        private DataTable mOptionTable;

        /// <summary>
        /// The fields from here to mComboCode are results filled by btnOK_Click and read by the
        /// caller through the properties below.
        /// </summary>
        private string mSubReportName;
        private string mSubReportCode;
        private string mSubReportTile;
        private string mReportOptionParameterString;
        private string mReportTitle;
        private string mTypeTitle;
        private string mComboCode;

        /// <summary>
        /// True while the code itself changes ticks, so chkbReportOption_ItemCheck lets those
        /// changes through without checking the mouse position.
        /// </summary>
        private bool mIsSystemCheckItem = false;

        public string SubReportName
        {
            get { return mSubReportName; }
            set { mSubReportName = value; }
        }

        public string SubReportCode
        {
            get { return mSubReportCode; }
            set { mSubReportCode = value; }
        }

        public string SubReportTile
        {
            get { return mSubReportTile; }
            set { mSubReportTile = value; }
        }

        /// <summary>
        /// Name|Value pairs joined by "|", ending with the AlternateColor pair, or empty when the
        /// option list was disabled.
        /// </summary>
        public string ReportOptionParameterString
        {
            get { return mReportOptionParameterString; }
            set { mReportOptionParameterString = value; }
        }


        public string ReportTitle
        {
            get { return mReportTitle; }
            set { mReportTitle = value; }
        }

        public string TypeTitle
        {
            get { return mTypeTitle; }
            set { mTypeTitle = value; }
        }

        /// <summary>
        /// Set to the selected subreport value on OK; the constructor's aComboCode only preselects
        /// the combo and is not stored here.
        /// </summary>
        public string ComboCode
        {
            get { return mComboCode; }
            set { mComboCode = value; }
        }

        /// <summary>
        /// Only builds the controls; no XML is loaded and no list is bound.
        /// </summary>
        public frmRptPrintOption()
        {
            InitializeComponent();
        }

        public frmRptPrintOption(string aMainReportType, string aMainReportCode, string aMainReportTitle, List<JALRABEXListItemString> aList, string aComboCode, string aReportOptionParameter)
        {
            InitializeComponent();

            mMainReportTitle = aMainReportTitle;
            mMainReportCode = aMainReportCode;
            mMainReportType = aMainReportType;
            mList = aList;

            // The XML and main report fields are set before the combo is bound, since binding a
            // list can raise SelectedIndexChanged and its handler queries them.
            mXmlDocument = new XmlDocument();
            XmlReaderSettings xReaderSettings = new XmlReaderSettings();
            xReaderSettings.IgnoreComments = true;
            // The file is read from the XML folder under CurrentAccess.sBinPath, with XML comments
            // skipped.
            XmlReader xReader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", xReaderSettings);
            mXmlDocument.Load(xReader);

            lblMainReportResult.Text = mMainReportTitle;
            cboSubReport.DataSource = mList;

            // A single subreport is shown in Simple style with no drop-down; cboSubReport_KeyPress
            // then blocks typing into it.
            if (mList.Count > 1)
                cboSubReport.DropDownStyle = ComboBoxStyle.DropDownList;
            else
                cboSubReport.DropDownStyle = ComboBoxStyle.Simple;

            // Preselect only when a code is given; otherwise the combo keeps whatever item binding
            // selected.
            if (!String.IsNullOrEmpty(aComboCode))
                JALRABEXCombobox.SetSelectedValue(cboSubReport, aComboCode);

            FormInit(aReportOptionParameter);
        }

        private void FormInit(string aReportOptionParameter)
        {
            
        }

        /// <summary>
        /// Pairs a shown value with a hidden one; ToString gives the shown text, or "" when it is
        /// null, for list controls that display items by ToString.
        /// </summary>
        public class CheckBoxItem<K, V>
        {
            public CheckBoxItem(K displayValue, V hiddenValue)
            {
                this.DisplayValue = displayValue;
                this.HiddenValue = hiddenValue;
            }

            public K DisplayValue
            {
                get;
                private set;
            }

            public V HiddenValue
            {
                get;
                private set;
            }

            public override string ToString()
            {
                return DisplayValue == null ? "" : DisplayValue.ToString();
            }
        }

        /// <summary>
        /// Lets the type arguments be inferred from the two values.
        /// </summary>
        public static CheckBoxItem<K, V> Create<K, V>(K displayValue, V hiddenValue)
        {
            return new CheckBoxItem<K, V>(displayValue, hiddenValue);
        }

        /// <summary>
        /// btnOK already closes the dialog with OK through its DialogResult; a failed validation
        /// resets it to None so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (FormValidation())
            {

                string strSubReportCode = JALRABEXCombobox.GetSelectedValueString(cboSubReport);
                mComboCode = strSubReportCode;

                // The first Report whose Code and Type match is used; if none or no matching
                // SubReport exists, the result fields keep their earlier values.
                XmlNodeList xNodeList = mXmlDocument.SelectNodes("/Reports/Report[@Code='" + mMainReportCode + "' and @Type = '" + mMainReportType + "']");

                if (xNodeList.Count > 0)
                {
                    XmlNodeList xNodeSubReportList = ((XmlElement)xNodeList[0]).SelectNodes("SubReport[@Code='" + strSubReportCode + "' ]");

                    if (xNodeSubReportList.Count > 0)
                    {
                        // Joins the parent Report's Type, "_", the main code and the SubReport
                        // Code; for Type "A", main code "R01" and sub code "2" this gives
                        // "A_R012".
                        mSubReportCode = xNodeSubReportList[0].ParentNode.Attributes["Type"].Value.ToString() + "_" + mMainReportCode + xNodeSubReportList[0].Attributes["Code"].Value.ToString();

                        mSubReportName = xNodeSubReportList[0].Attributes["ReportName"].Value.ToString();
                        mSubReportTile = xNodeSubReportList[0].Attributes["Title"].Value.ToString();

                        Boolean bHasReportTitle=false;
                        Boolean bHasTypeTitle=false;

                        // ReportTitle and TypeTitle are optional attributes; when one is absent
                        // the matching field is left as it was.
                        foreach (XmlAttribute xAtt in xNodeSubReportList[0].Attributes)
                        {
                            if (xAtt.Name == "ReportTitle")
                                bHasReportTitle = true;
                            else if (xAtt.Name =="TypeTitle")
                                bHasTypeTitle=true;
                        }

                        if (bHasReportTitle)
                            mReportTitle = xNodeSubReportList[0].Attributes["ReportTitle"].Value.ToString();

                        if (bHasTypeTitle)
                            mTypeTitle = xNodeSubReportList[0].Attributes["TypeTitle"].Value.ToString();

                        mReportOptionParameterString = string.Empty;
                        if (chkbReportOption.Enabled)
                        {
                            // CheckedItems are DataRowView objects because the list is bound to
                            // mOptionTable.
                            foreach (DataRowView dRow in chkbReportOption.CheckedItems)
                            {
                                // Each ticked Name is looked up again in ReportOption.xml, and
                                // that element's own Value attribute is sent rather than the tick
                                // state.
                                XmlNodeList xNodeOption = mReportOptionXmlDocument.SelectNodes("/Report/ReportOption/CheckOption[@Name='" + dRow["Name"].ToString() + "']");

                                if (xNodeOption.Count > 0)
                                {
                                    String Name = xNodeOption[0].Attributes["Name"].Value;
                                    String Value = xNodeOption[0].Attributes["Value"].Value;

                                    if (mReportOptionParameterString == string.Empty)
                                        mReportOptionParameterString = mReportOptionParameterString + Name + "|" + Value;
                                    else
                                        mReportOptionParameterString = mReportOptionParameterString + "|" + Name + "|" + Value;
                                }
                            }

                            // AlternateColor is added even when no option is ticked, with
                            // LightGray respelt as LightGrey; for one ticked option X with value 1
                            // the string reads "X|1|AlternateColor|LightGrey" when the setting is
                            // LightGray.
                            if (mReportOptionParameterString == string.Empty)
                                mReportOptionParameterString = mReportOptionParameterString + "AlternateColor|" + CurrentAccess.AlternateColor.Replace("LightGray", "LightGrey");
                            else
                                mReportOptionParameterString = mReportOptionParameterString + "|AlternateColor|" + CurrentAccess.AlternateColor.Replace("LightGray", "LightGrey");
                        }
                    }
                }
            }

            else
                DialogResult = DialogResult.None;
        }

        private bool FormValidation()
        {
            // SelectedIndex -1 means no subreport is chosen.
            if (cboSubReport.SelectedIndex == -1)
            {
                MessageBox.Show("Please select one subreport!");
                return false;
            }

            return true;
        }

        private void cboSubReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled first, so a subreport that is not found or lacks IsUseReportOption="True"
            // leaves the option list disabled.
            chkbReportOption.Enabled = false;

            string strSelectedValue = JALRABEXCombobox.GetSelectedValueString(cboSubReport);

            XmlNodeList xNodeList = mXmlDocument.SelectNodes("/Reports/Report[@Code='" + mMainReportCode + "' and @Type = '" + mMainReportType + "']");

            if (xNodeList.Count > 0)
            {
                XmlNodeList xNodeSubReportList = ((XmlElement)xNodeList[0]).SelectNodes("SubReport[@Code='" + strSelectedValue + "' ]");

                if (xNodeSubReportList.Count > 0)
                {
                    // The reload comes before the attribute loop because it replaces mOptionTable
                    // and reapplies the CurrentAccess ticks that the loop then changes.
                    CreateReportOptionByPhysicalReportCode(xNodeSubReportList[0].Attributes["ReportName"].Value);

                    foreach (XmlAttribute xAtt in xNodeSubReportList[0].Attributes)
                    {
                        //设置报表配置项
                        if (xAtt.Name == "IsUseReportOption" && xAtt.Value == "True")
                        {
                            chkbReportOption.Enabled = true;

                            if (mOptionTable != null)
                            {
                                // Ticks every option whose DefaultValue is true, adding to the
                                // CurrentAccess ticks rather than clearing them; the row index is
                                // used as the item index.
                                DataRow[] drs = mOptionTable.Select("Value = " + true.ToString());

                                mIsSystemCheckItem = true;

                                foreach (DataRow dr in drs)
                                {
                                    chkbReportOption.SetItemChecked(mOptionTable.Rows.IndexOf(dr), true);
                                }

                                mIsSystemCheckItem = false;
                            }
                        }
                        else if (xAtt.Name == "IsUseReportOption" && xAtt.Value == "False")
                        {
                            // "False" clears every tick; any other value leaves the ticks set
                            // during the reload.
                            mIsSystemCheckItem = true;

                            for (int i = 0; i < chkbReportOption.Items.Count; i++)
                            {
                                chkbReportOption.SetItemChecked(i, false);

                            }

                            mIsSystemCheckItem = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A user change is kept only when the mouse is over an item; IndexFromPoint returns -1
        /// otherwise, for example on a keyboard toggle with the cursor elsewhere, and the tick is
        /// restored.
        /// </summary>
        private void chkbReportOption_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!mIsSystemCheckItem)
            {
                Point aPoint = chkbReportOption.PointToClient(Cursor.Position);
                int index = chkbReportOption.IndexFromPoint(aPoint.X, aPoint.Y);

                if (index <= -1)
                    e.NewValue = e.CurrentValue;
            }
        }

        private void cboSubReport_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((ccComboBox)sender).DropDownStyle == ComboBoxStyle.Simple)
                e.Handled = true;
        }

        /// <summary>
        /// Reads ReportOption.xml again on every call and rebuilds the option table for the given
        /// ReportName.
        /// </summary>
        private void CreateReportOptionByPhysicalReportCode(string aPhysicalReportCode)
        {
            mReportOptionXmlDocument = new XmlDocument();
            XmlReaderSettings xReaderSettings = new XmlReaderSettings();
            xReaderSettings.IgnoreComments = true;

            XmlReader xReader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportOption.xml", xReaderSettings);
            mReportOptionXmlDocument.Load(xReader);

            XmlNodeList xNodeList = mReportOptionXmlDocument.GetElementsByTagName("ReportOption");

            // The old binding is cleared before the table is rebuilt and bound again.
            chkbReportOption.DataSource = null;

            List<CheckBoxItem<string, string>> lstChkboxItem = new List<CheckBoxItem<string, string>>();

            mOptionTable = new DataTable("MenuTable");
            mOptionTable.Columns.Add("Name", typeof(string));
            mOptionTable.Columns.Add("Title", typeof(string));
            mOptionTable.Columns.Add("Value", typeof(bool));

            foreach (XmlNode xNode in xNodeList)
            {
                foreach (XmlNode xChildNode in xNode.ChildNodes)
                {
                    // Options without ReportCodes apply to every report; with it, spaces are
                    // removed and the list is split on "|", so "RptA | rptB" gives RptA and rptB
                    // and matches "RPTB" since the compare ignores case.
                    if (xChildNode.Attributes["ReportCodes"] != null)
                    {
                        var ReportCodes = xChildNode.Attributes["ReportCodes"].Value.Replace(" ", "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        var flag = false;
                        foreach (var reportCode in ReportCodes)
                        {
                            if (reportCode.ToUpper() == aPhysicalReportCode.ToUpper())
                            {
                                flag = true;
                                break;
                            }
                        }

                        if (!flag)
                        {
                            continue;
                        }
                    }

                    DataRow drow = mOptionTable.NewRow();
                    drow["Name"] = xChildNode.Attributes["Name"].Value;
                    drow["Title"] = xChildNode.Attributes["Title"].Value;
                    // The DefaultValue text goes into a bool column, so it must be Boolean text
                    // such as True or False.
                    drow["Value"] = xChildNode.Attributes["DefaultValue"].Value;

                    mOptionTable.Rows.Add(drow);
                }
            }

            chkbReportOption.DataSource = mOptionTable;
            chkbReportOption.DisplayMember = "Title";
            chkbReportOption.ValueMember = "Name";

            // Ticks are set by position: item 0 from IsBandedRow and item 1 from IsDrawRowLine
            // without a count check, and item 2 from IsShowFilter only when a third item exists.
            mIsSystemCheckItem = true;

            chkbReportOption.SetItemChecked(0, CurrentAccess.IsBandedRow);
            chkbReportOption.SetItemChecked(1, CurrentAccess.IsDrawRowLine);
            if (chkbReportOption.Items.Count > 2)
                chkbReportOption.SetItemChecked(2, CurrentAccess.IsShowFilter);

            mIsSystemCheckItem = false;
        }
    }
}
