/*
 * Collects ageing-analysis filter choices, builds a preview table from them and prints the chosen
 * report. Form_Load fills the controls with defaults in FormInit, then overwrites them from any
 * AgeFormInfo that was supplied. FormShow and ReportPrint both go through LoadDataSet, which
 * copies the control values into the private fields, fetches dsRpt from CCAge, reorders its
 * columns and builds mCommonColumnInfoList with one header per age bucket. OpenPreview reuses an
 * open preview window or opens a new one, while ReportPrint picks a dataset by l_ReportCode and
 * passes it to CCAge.ReportPrint.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Data;

using JALRABEX.Utility;
using JALRABEX.WinApp.CommonClass;
using JALRABEX.WinApp;

namespace JALRABEX.WinApp.frmRpt
{
	public partial class frmRptAge_New : JALRABEXReportBase
	{
		/// <summary>
		/// Filter strings read from the three list views in LoadDataSet; they go to every CCAge
		/// query, and sBP and sEmp also go to CCAge.ReportPrint.
		/// </summary>
		private string sBP;
		private string sEmp;
		private string sJob;
		private string sAgeType;
		/// <summary>
		/// Set to 0 in FormInit and to 1 by each LoadDataSet; ReportPrint shows "No Record" only
		/// while it is still 0.
		/// </summary>
		private int iSelect;
		/// <summary>
		/// 0 when All is chosen, 1 for Sales, 2 for Purchase, as set in LoadDataSet.
		/// </summary>
		private int iType;
		private int iAgeRecur;
		private int iAgeRange;
		private DateTime dtTo;
		private bool bDocu;
		private bool bSort;
		private bool bReverse;
		/// <summary>
		/// dsRpt keeps the last fetched dataset, and dtRpt is its first table, or an empty table
		/// when the dataset has none.
		/// </summary>
		private DataSet dsRpt;
		private XmlDocument mXmlDocument;
		private DataTable dtRpt;
		private List<CommonColumnInfo> mCommonColumnInfoList;
		private AgeFormInfo mAgeFormInfo;

		/// <summary>
		/// The setter also gives the name to ucStyleOption, and ReportPrint builds the .rdlc path
		/// from it.
		/// </summary>
		public string l_ReportName
		{
			set
			{
				mReportName = value;
				ucStyleOption.ReportName = value;
			}
			get
			{
				return mReportName;
			}
		}

		/// <summary>
		/// Optional saved settings; when set before the form loads, BindAgeFormInfoToControl copies
		/// them over FormInit's defaults.
		/// </summary>
		public AgeFormInfo AgeFormInfo
		{
			set
			{
				mAgeFormInfo = value; //Set mAgeFormInfo Value
			}
			get
			{
				return mAgeFormInfo; //Return mAgeFormInfo Value
			}
		}

		/// <summary>
		/// Month-and-year pattern for the Year-mode column headers, also passed to every CCAge data
		/// call.
		/// </summary>
		private string sColFormat = "MMM yyyy";

		/// <summary>
		/// Filled by the browse dialogs through ref and then stored in the matching list view's
		/// Tag.
		/// </summary>
		private DataTable mBPTable = new DataTable("BP");
		private DataTable mEmployeeTable = new DataTable("Employee");
		private DataTable mJobTable = new DataTable("Job");
		
		
		/// <summary>
		/// Cleared when the addon check in FormInit hides the job filter.
		/// </summary>
		private bool hasJob = true;

		//Share variable
		public string l_ReportCode = string.Empty;
		string mReportName = string.Empty;
		public string l_FormTitle = string.Empty;
		public string l_ReportTitle = string.Empty;
		public string l_TypeTitle = string.Empty;
		//Share variable for printing
		public string l_ReportOptionParameter = string.Empty;

		/// <summary>
		/// HideRefresh runs before InitializeComponent, and InitializeComponent then assigns its
		/// own ClientSize.
		/// </summary>
		public frmRptAge_New()
		{
			Size = new System.Drawing.Size(650, 707);
			HideRefresh(); //Hide Refresh Button
			InitializeComponent();
		}

		/// <summary>
		/// FormInit must run before the binding so that saved values replace the defaults; both
		/// steps run while ReportDisplay is Yes.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			ReportDisplay = ReportDisplayEnum.Yes; //Create Report Dataset
			FormInit(); //Form Initialize
			BindAgeFormInfoToControl(); // Bind AgeFormInfo to Control
			ReportDisplay = ReportDisplayEnum.No; //End Create Report Dataset
		}

		#region CUSTOM FUNCTION

		/// <summary>
		/// Fills the printout list from ReportList.xml with the entries whose IsApply is "1" and
		/// whose Type is "AA", and adds the sort options, date, list-view defaults and age
		/// controls; a matching node without a Code or Title attribute would throw on its Value.
		/// </summary>
		private void FormInit()
		{
			dsRpt = new DataSet();

			sBP = "";
			iSelect = 0;

			mXmlDocument = new XmlDocument();
			cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

			XmlReaderSettings mXmlReaderSetting = new XmlReaderSettings();
			mXmlReaderSetting.IgnoreComments = true;
			XmlReader mXmlReader = XmlReader.Create(CurrentAccess.sBinPath + @"\XML\ReportList.xml", (mXmlReaderSetting));
			mXmlDocument.Load(mXmlReader);

			// Only the second child node of the document is scanned; comments are skipped both by
			// the reader settings and by the NodeType check.
			foreach (XmlNode oNode in mXmlDocument.ChildNodes[1].ChildNodes)
			{
				if (oNode.NodeType != XmlNodeType.Comment)
				{
					if (oNode.Attributes["IsApply"].Value.ToString() == "1" && oNode.Attributes["Type"].Value == "AA")
					{
						string sCode = oNode.Attributes["Code"].Value.ToString();
						cboPrint.Items.Add(new JALRABEXListItemString(sCode, oNode.Attributes["Title"].Value.ToString()));
					}
				}
			}

			cboPrint.refreshDropDownWidth();
			cboSort.Items.Add(new JALRABEXListItem(0, "Business Partner Code"));
			cboSort.Items.Add(new JALRABEXListItem(1, "Business Partner Name"));
			dtpTo.Value = JALRABEXDate.Now();

			chkDocuDate.Checked = false;
			chkExcludeReceipt.Checked = false;

			//***BP List View***
			CommonUtility.InitializeListView(lstViewBP);

			// Each filter list starts with one item named "All", which stays the default until the
			// user browses.
			ListViewItem lvi = new ListViewItem("All");
			lvi.Name = "All";
			lstViewBP.Items.Add(lvi);

			//***Employee List View***
			CommonUtility.InitializeListView(lstViewEmployee);

			ListViewItem lvi2 = new ListViewItem("All");
			lvi2.Name = "All";
			lstViewEmployee.Items.Add(lvi2);

			//***Job List View***
			CommonUtility.InitializeListView(lstViewJob);

			ListViewItem lvi3 = new ListViewItem("All");
			lvi3.Name = "All";
			lstViewJob.Items.Add(lvi3);

			//Select the first item in the combobox
			JALRABEXCombobox.SetSelectedValue(cboPrint, "");
			JALRABEXCombobox.SetSelectedValue(cboSort, 0);

			cboAgeType.Items.Add(new JALRABEXListItemString("Day", "Day"));
			cboAgeType.Items.Add(new JALRABEXListItemString("Month", "Month"));
			cboAgeType.Items.Add(new JALRABEXListItemString("Year", "Year"));

			// Adds recurrence choices 1 through 11, because the loop stops before 12.
			for (int i = 1; i < 12; i++)
				cboAgeRecur.Items.Add(new JALRABEXListItem(i, i.ToString()));

			CCAge.getAgeingType(cboAgeType, cboAgeRecur, txtAgeRange);

			// When this addon check passes, the job filter is hidden, the employee list grows to
			// 140 to take its space and its browse button moves to the job button's row.
			if (JALRABEXUtility.ValidateAddon("FIL_AA_E1"))
			{
				lstViewJob.Visible = false;
				btnBrowseJob.Visible = false;
				lstViewEmployee.Height = 140;
				btnBrowseEmployee.Top = btnBrowseJob.Top;
				hasJob = false;
			}
		}

		/// <summary>
		/// Data is reloaded on every call, so the preview always matches the current controls.
		/// </summary>
		protected override void FormShow() //Create Preview
		{
			LoadDataSet();
			OpenPreview();
		}

		/// <summary>
		/// Requires an MDI parent. It looks for a frmCommonPreview child with the same title and,
		/// if it finds one, gives it the new table, refreshes it and activates it; otherwise it
		/// opens a new preview placed to the right of this form.
		/// </summary>
		private void OpenPreview()
		{
			Boolean _FormExist = false; //Form not Exist Yet

			foreach (Form _Form in this.MdiParent.MdiChildren)
			{
				if (_Form.GetType() == typeof(frmCommonPreview))
				{
					if (_Form.Text == this.Text)
					{
						{
							((frmCommonPreview)_Form).PreviewDataTable = dtRpt;
							((frmCommonPreview)_Form).RefreshPreview();
							_Form.Activate();
							_FormExist = true; //Form Exist
						}
					}
				}
			}

			if (!_FormExist)
			{
				frmCommonPreview Form = new frmCommonPreview(dtRpt, mCommonColumnInfoList, "Ageing");
				Form.Text = this.Text;
				Form.MdiParent = this.MdiParent;
				Form.Location = new System.Drawing.Point(this.Location.X + this.Width, this.Location.Y);
				Form.Show();
			}
		}

		/// <summary>
		/// Copies every control value into fields, queries CCAge, then shapes dtRpt and its display
		/// column list for the preview.
		/// </summary>
		private void LoadDataSet()
		{
			sBP = CommonUtility.GetFilterString(lstViewBP);
			sEmp = CommonUtility.GetFilterString(lstViewEmployee);
			sJob = CommonUtility.GetFilterString(lstViewJob);
			dtTo = dtpTo.Value;
			bDocu = chkDocuDate.Checked;
			bSort = radDate.Checked;
			bReverse = chkReverse.Checked;

			// Starts at 0 so that radBoth, the one option not tested below, stays 0.
			iType = 0;
			if (radSale.Checked)
				iType = 1;
			if (radPurchase.Checked)
				iType = 2;

			sAgeType = JALRABEXCombobox.GetSelectedValueString(cboAgeType);
			iAgeRecur = JALRABEXCombobox.GetSelectedValue(cboAgeRecur);
			// txtAgeRange_Validated has already forced this value to at least 1.
			iAgeRange = JALRABEXConvert.ToInt32(txtAgeRange.Text);

			dsRpt = CCAge.getAgeingAnalysisNew(sAgeType, iAgeRecur, iAgeRange, dtTo, iType, bReverse,
				sBP, sEmp, sJob, bDocu, chkExcludeReceipt.Checked, bSort, sColFormat);

			iSelect = 1; //Select Data received
			if (dsRpt.Tables.Count > 0)
				dtRpt = dsRpt.Tables[0];
			else
				dtRpt = new DataTable();

			// The columns are copied into a separate list first, because SetOrdinal reorders
			// dtRpt.Columns and so cannot run while that collection is being enumerated.
			mCommonColumnInfoList = new List<CommonColumnInfo>();
			List<DataColumn> columnList = new List<DataColumn>();

			foreach (DataColumn column in dtRpt.Columns)
			{
				columnList.Add(column);
			}

			foreach (DataColumn column in columnList)
			{
				String columnName = column.ColumnName;

				// Known columns move to fixed positions 0 to 5; DocuType is moved but gets no
				// display entry, and other columns keep their relative order after these.
				switch (columnName)
				{
					case "DocuType":
						dtRpt.Columns[columnName].SetOrdinal(0);
						break;
					case "Date":
						dtRpt.Columns[columnName].SetOrdinal(1);
						mCommonColumnInfoList.Add(new CommonColumnInfo("Date", "Date", "70", CurrentAccess.sDateFormat));
						break;
					case "Document":
						dtRpt.Columns[column.ColumnName].SetOrdinal(2);
						mCommonColumnInfoList.Add(new CommonColumnInfo("Document", "Document", "Fill", ""));
						break;
					case "BP":
						dtRpt.Columns[column.ColumnName].SetOrdinal(3);
						mCommonColumnInfoList.Add(new CommonColumnInfo("BP", "Business Partner", "200", ""));
						break;
					case "Currency":
						dtRpt.Columns[column.ColumnName].SetOrdinal(4);
						mCommonColumnInfoList.Add(new CommonColumnInfo("Currency", "Currency", "50", ""));
						break;
					case "DueDate":
						dtRpt.Columns[column.ColumnName].SetOrdinal(5);
						mCommonColumnInfoList.Add(new CommonColumnInfo("DueDate", "Due Date", "100", CurrentAccess.sDateFormat));
						break;
				}
			}

			// Adds iAgeRecur+1 bucket headers. With Day, a range of 30 and a recurrence of 4, this
			// gives Current, "1 - 30 Days", "31 - 60 Days", "61 - 90 Days" and "> 90 Days"; with
			// Month and a recurrence of 3, it gives Current, "1 Month", "2 Month" and "> 2 Month".
			if (sAgeType == "Day" || sAgeType == "Month")
			{
				for (int j = 0; j <= iAgeRecur; j++)
				{
					if (j == 0)
						mCommonColumnInfoList.Add(new CommonColumnInfo("Age0", "Current", "100", ""));
					else if (j == iAgeRecur)
					{
						if (sAgeType == "Day")
							mCommonColumnInfoList.Add(new CommonColumnInfo("Age" + j, "> " + (iAgeRange * (j - 1)).ToString().ToString() + " Days", "100", ""));
						else
							mCommonColumnInfoList.Add(new CommonColumnInfo("Age" + j, "> " + (j - 1).ToString() + " Month", "100", ""));
					}
					else
					{
						if (sAgeType == "Day")
							mCommonColumnInfoList.Add(new CommonColumnInfo("Age" + j, ((iAgeRange * (j - 1)) + 1).ToString() + " - " + (iAgeRange * j).ToString() + " Days", "100", ""));
						else
							mCommonColumnInfoList.Add(new CommonColumnInfo("Age" + j, j.ToString() + " Month", "100", ""));
					}
				}
			}
			else if (sAgeType == "Year")
			{
				// Year mode always makes twelve columns, Age0 to Age11, each headed by a month
				// counted from the accounting-period start found for dtTo.
				DateTime dtStart = JALRABEXUtility.getCompanyStartAccPeriod(dtTo);

				for (int j = 0; j < 12; j++)
				{
					DateTime dtMth = dtStart.AddMonths(j);
					mCommonColumnInfoList.Add(new CommonColumnInfo("Age" + j, dtMth.ToString(sColFormat), "100", ""));
				}
			}

		}

		/// <summary>
		/// A null style option string becomes empty, and the data is reloaded so the printout uses
		/// the current control values.
		/// </summary>
		protected override void ReportPrint() //Create Print
		{
			this.Cursor = Cursors.WaitCursor;

			l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;
			if (l_ReportOptionParameter == null) l_ReportOptionParameter = string.Empty;

			this.LoadDataSet();

			String sPath = CurrentAccess.sBinPath + @"\Reports\" + l_ReportName + ".rdlc";

			if (iSelect == 0)
			{
				this.Cursor = Cursors.Default;
				JALRABEXMessageBox.Show("No Record", this.Text);
			}
			else
			{
				DataSet dsPrintDelta;

				// AA_S00E1 prints from the job-grouped query and AA_S0003 and AA_S0004 from the
				// journal query; any other code reuses dsRpt from LoadDataSet. Every path passes
				// the sort index and the employee-grouping flag.
				if (l_ReportCode == "AA_S00E1")
				{
					//Group by employee and job
					DataSet dsJob = CCAge.getAgeingAnalysisNewJob(sAgeType, iAgeRecur, iAgeRange, dtTo, iType, bReverse,
						sBP, sEmp, sJob, bDocu, chkExcludeReceipt.Checked, bSort, sColFormat);
					dsPrintDelta = CCAge.updateDatasetValueJob(l_ReportCode, dsJob, JALRABEXCombobox.GetSelectedValue(cboSort), chkEmployee.Checked, sAgeType, iAgeRecur, iAgeRange, dtTo, sColFormat);
				}
				else if (l_ReportCode == "AA_S0003" || l_ReportCode == "AA_S0004")
				{
					DataSet dsJournal = CCAge.getAgeingAnalysisNewJournal(sAgeType, iAgeRecur, iAgeRange, dtTo, iType, bReverse,
						sBP, sEmp, sJob, bDocu, chkExcludeReceipt.Checked, bSort, sColFormat);
					dsPrintDelta = CCAge.updateDatasetValue(l_ReportCode, dsJournal, JALRABEXCombobox.GetSelectedValue(cboSort), chkEmployee.Checked, sAgeType, iAgeRecur, iAgeRange, dtTo, sColFormat);
				}
				else
					dsPrintDelta = CCAge.updateDatasetValue(l_ReportCode, dsRpt, JALRABEXCombobox.GetSelectedValue(cboSort), chkEmployee.Checked, sAgeType, iAgeRecur, iAgeRange, dtTo, sColFormat);

				CCAge.ReportPrint(
					iType,
					l_ReportTitle, l_TypeTitle, dtTo,
					l_ReportOptionParameter, sPath, dsPrintDelta,
					l_FormTitle, l_ReportName, sBP, sEmp);
			}
		}

		#endregion

		#region CONTROL EVENTS

		/// <summary>
		/// Any text that converts to less than 1 becomes "1"; otherwise the text is rewritten as
		/// the parsed integer, so "0" becomes "1" and "15" stays "15".
		/// </summary>
		private void txtAgeRange_Validated(object sender, EventArgs e)
		{
			int iValue = JALRABEXConvert.ToInt32(txtAgeRange.Text);

			if (iValue < 1)
				txtAgeRange.Text = "1";
			else
				txtAgeRange.Text = iValue.ToString();
		}

		/// <summary>
		/// Shows only the inputs that LoadDataSet uses for each type: Day uses both recurrence and
		/// range, Month only recurrence, Year neither.
		/// </summary>
		void cboAgeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string sType = JALRABEXCombobox.GetSelectedValueString(cboAgeType);
			if (sType == "Day")
			{
				cboAgeRecur.Visible = true;
				txtAgeRange.Visible = true;
			}
			else if (sType == "Month")
			{
				cboAgeRecur.Visible = true;
				txtAgeRange.Visible = false;
			}
			else if (sType == "Year")
			{
				cboAgeRecur.Visible = false;
				txtAgeRange.Visible = false;
			}
		}

		/// <summary>
		/// The dtlType cell must hold a type and a document number separated by '|'; the two parts
		/// are split out and passed on to open that document.
		/// </summary>
		private void grdAgeing_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dtlDocu")
			{
				String[] TypeAndDocumentNo = ((DataGridView)sender).Rows[e.RowIndex].Cells["dtlType"].Value.ToString().Split('|');
				String sType = TypeAndDocumentNo[0];
				String sDocumentNo = TypeAndDocumentNo[1];

				Library.cUtility.openFormBase(sType, sDocumentNo, this);
			}
		}

		//Change Cursor to Hand if mouse enter and the column name is dtlDocu
		private void grdAgeing_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			if (((DataGridView)sender).Columns[e.ColumnIndex].Name == "dtlDocu")
				((DataGridView)sender).Cursor = Cursors.Hand;
		}

		//Change Cursor back to Default after mouse leave
		private void grdAgeing_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			((DataGridView)sender).Cursor = Cursors.Default;
		}

		/// <summary>
		/// The browse dialog updates the list view and mBPTable by ref, and the table is then kept
		/// in the list's Tag.
		/// </summary>
		private void btnBBP_Click(object sender, EventArgs e)
		{
			CommonUtility.ShowCommonBrowse(lstViewBP, "BP", ref mBPTable);
			lstViewBP.Tag = mBPTable;
		}

		private void btnBrowseEmployee_Click(object sender, EventArgs e)
		{
			CommonUtility.ShowCommonBrowse(lstViewEmployee, "Employee", ref mEmployeeTable);
			lstViewEmployee.Tag = mEmployeeTable;
		}

		#endregion

		#region BIND AGE FORM INFO TO CONTROL

		//Bind AgeFormInfo to Control
		private void BindAgeFormInfoToControl()
		{
			// When mAgeFormInfo is null, the FormInit defaults stay as they are. Items are cloned
			// because a ListViewItem can belong to only one ListView, and Name is set again on
			// each added item so the filter keys match the saved ones.
			if (mAgeFormInfo != null)
			{
				dtpTo.Value = mAgeFormInfo.dtpToValue;
				radDocu.Checked = mAgeFormInfo.radDocuValue;
				radDate.Checked = mAgeFormInfo.radDateValue;
				chkDocuDate.Checked = mAgeFormInfo.chkDocuDateValue;
				chkExcludeReceipt.Checked = mAgeFormInfo.chkExcludeReceiptValue;
				radSale.Checked = mAgeFormInfo.radSaleValue;
				radPurchase.Checked = mAgeFormInfo.radPurchaseValue;
				radBoth.Checked = mAgeFormInfo.radBothValue;
				chkReverse.Checked = mAgeFormInfo.chkReverseValue;
				JALRABEXCombobox.SetSelectedValue(cboAgeType, mAgeFormInfo.cboAgeTypeValue);
				JALRABEXCombobox.SetSelectedValue(cboAgeRecur, mAgeFormInfo.cboAgeRecurValue);
				txtAgeRange.Text = mAgeFormInfo.txtAgeRangeValue;

				lstViewBP.Items.Clear();
				foreach (ListViewItem Item in mAgeFormInfo.lstViewBPValue.Items)
				{
					lstViewBP.Items.Add((ListViewItem)Item.Clone()).Name = Item.Name;
				}

				lstViewEmployee.Items.Clear();
				foreach (ListViewItem Item in mAgeFormInfo.lstViewEmployeeValue.Items)
				{
					lstViewEmployee.Items.Add((ListViewItem)Item.Clone()).Name = Item.Name;
				}

				lstViewJob.Items.Clear();
				foreach (ListViewItem Item in mAgeFormInfo.lstViewJobValue.Items)
				{
					lstViewJob.Items.Add((ListViewItem)Item.Clone()).Name = Item.Name;
				}

				JALRABEXCombobox.SetSelectedValue(cboSort, mAgeFormInfo.cboSortValue);
				chkEmployee.Checked = mAgeFormInfo.chkEmployeeValue;
			}
		}

		#endregion

		/// <summary>
		/// Same pattern as the other browse buttons, using mJobTable.
		/// </summary>
		private void btnBrowseJob_Click(object sender, EventArgs e)
		{
			CommonUtility.ShowCommonBrowse(lstViewJob, "Job", ref mJobTable);
			lstViewJob.Tag = mJobTable;
		}
	}
}
