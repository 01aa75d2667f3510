/*
 * Collects stock report filters, turns them into a stock data set, and shows that data in a
 * preview window or prints it. The filters are a balance, as-at or period mode, a zero-stock/cost
 * exclusion, an item list, lot, warehouse, location and three category levels. Form_Load runs
 * FormInit and then copies any StockTransFormInfo snapshot onto the controls. Both FormShow and
 * ReportPrint call LoadDataSet first, which copies control values into member fields. The print
 * helpers and getStockTranDS read those fields rather than the controls. ReportPrint picks a local
 * helper or a CCStockTrans print method from l_ReportCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JALRABEX.Utility;
using JALRABEX.BusinessLogic;
using System.Xml;
using JALRABEX.WinApp.CommonClass;

namespace JALRABEX.WinApp.frmRpt
{
	public partial class frmRptStockTrans_New : JALRABEXReportBase
	{
		#region Member Variable

		/// <summary>
		/// Snapshot of filter control values. It is read only during Load by
		/// BindStockTransFormInfoToControl, so it must be assigned before the form is shown.
		/// </summary>
		public StockTransFormInfo StockTransFormInfo
		{
			get { return mStockTransFormInfo; }
			set { mStockTransFormInfo = value; }
		}

		StockBL BLstock;
		/// <summary>
		/// dsRpt1 holds the stock data set built by LoadDataSet. dsRpt2 holds the transaction rows
		/// with running totals built by printTrans.
		/// </summary>
		DataSet dsRpt1, dsRpt2;
		DateTime dtFrom, dtTo;
		/// <summary>
		/// Filter values captured by LoadDataSet. sItem is the string from
		/// CommonUtility.GetFilterString. It is compared with "'All'" and placed unquoted inside
		/// SQL IN lists, so it must already be a quoted, comma-separated list.
		/// </summary>
		string sItem, sLot, sWarehouse, sLocation;
		string sCat1, sCat2, sCat3;
		/// <summary>
		/// iSelect is 0 until LoadDataSet runs, then 1 for Balance, 2 for As At (radTill) and 3 for
		/// Period. iExclude is the value of the chosen exclusion item, 0 to 3.
		/// </summary>
		int iSelect, iExclude;
		bool bDocu;
		string sCurrencyFormat;
        private string mReportCode = string.Empty;
        /// <summary>
        /// Report code chosen by the caller. ReportPrint compares it against fixed codes to decide
        /// which printout to produce.
        /// </summary>
        public string l_ReportCode
        {
            get { return mReportCode; }
            set
            {
                mReportCode = value;

                // Guards the case where the code is assigned before InitializeComponent has
                // created chkDetail.
                if (chkDetail != null)
                {
                    // Only code STKD_S0101 enables chkDetail. cboPrint_SelectedIndexChanged also
                    // sets this flag, so whichever runs last decides.
                    if (value == "STKD_S0101") chkDetail.Enabled = true; else chkDetail.Enabled = false;
                }
                
            }
        }

        private string mReportName = string.Empty;
        public string l_ReportName
        {
            get { return mReportName; }
            set 
            { 
                mReportName = value;
                // Passes the report name to the style option control. Unlike l_ReportCode this has
                // no null check, so it relies on the constructor having already built
                // ucStyleOption.
                ucStyleOption.ReportName = value;
            }
        }

        public string l_FormTitle = string.Empty;
        public string l_ReportTitle = string.Empty;
        public string l_TypeTitle = string.Empty;

        /// <summary>
        /// Pipe-separated name|value pairs, reloaded from ucStyleOption at the start of
        /// ReportPrint. For example "AlternateColor|LightGrey" is one pair.
        /// </summary>
        public string l_ReportOptionParameter = string.Empty;
		/// <summary>
		/// Passed by ref to ShowCommonBrowse, so the item selection table survives between browses.
		/// It is also stored in lstViewItem.Tag.
		/// </summary>
		DataTable mItemTable = new DataTable("Item");

		private XmlDocument mXmlDocument;
		StockTransFormInfo mStockTransFormInfo;

		#endregion

		#region Constructor

		public frmRptStockTrans_New()
		{
			HideRefresh();
			InitializeComponent();
		}

		#endregion

		#region Event

		/// <summary>
		/// FormInit must run before the binding so that restored values overwrite the defaults it
		/// sets.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			FormInit();
			BindStockTransFormInfoToControl();
			this.Cursor = Cursors.Default;
		}

		void FormInit()
		{
			sCurrencyFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true);
			// The lot combo is refilled on every drop-down, so its list follows the item selection
			// current at that moment.
			this.ucCTLot.cbo.DropDown += new EventHandler(cboLot_DropDown);
			// Each dependent combo is given the control it hangs off: location under warehouse,
			// category 2 under category 1, category 3 under category 2.
			ucCTLocation.Initilise(ucCTWarehouse);
			JALRABEXLoadCombo.loadCTWarehouse(ucCTWarehouse.cbo);
			JALRABEXLoadCombo.loadCTLocation(ucCTLocation.cbo);
			ucCTCat2.Initilise(ucCTCat1);
			ucCTCat3.Initilise(ucCTCat2);
			JALRABEXLoadCombo.loadCboItemCat1(ucCTCat1.cbo);
			JALRABEXLoadCombo.loadCTCat2(ucCTCat2.cbo);
			JALRABEXLoadCombo.loadCTCat3(ucCTCat3.cbo);
			BLstock = new StockBL(CurrentAccess.cnPublic);
			// Exclusion values 0 to 3. SelectedIndex 3 below makes "Zero Stock & Cost" the
			// default.
			cboExclude.Items.Add(new JALRABEXListItem(0, "-----"));
			cboExclude.Items.Add(new JALRABEXListItem(1, "Zero Stock"));
			cboExclude.Items.Add(new JALRABEXListItem(2, "Zero Cost"));
			cboExclude.Items.Add(new JALRABEXListItem(3, "Zero Stock & Cost"));

			// Placeholder entry with an empty code. It is selected later through
			// SetSelectedValue(cboPrint, ""), and ReportPrint prints nothing for it.
			cboPrint.Items.Add(new JALRABEXListItemString("", "[Select your report here]"));

			mXmlDocument = new XmlDocument();
			XmlReaderSettings mSetting = new XmlReaderSettings();
			mSetting.IgnoreComments = true;
			// Comments are skipped by the reader, and the loop below also skips comment nodes.
			XmlReader m_Reader = XmlReader.Create(CurrentAccess.sBinPath + "\\XML\\ReportList.xml", mSetting);

			mXmlDocument.Load(m_Reader);

			// Takes the document's second child node as the report list, so the file is expected
			// to start with a declaration before the root element.
			foreach (XmlNode mNode in mXmlDocument.ChildNodes[1].ChildNodes)
			{
				if (mNode.NodeType != XmlNodeType.Comment)
				{
					// Each entry needs IsApply, Type, Code and Title attributes; a missing one
					// throws here. Only entries with IsApply "1" and Type "STKD" are offered.
					if (mNode.Attributes["IsApply"].Value.ToString() == "1")
					{
						if (mNode.Attributes["Type"].Value == "STKD")
						{
							string sCode = mNode.Attributes["Code"].Value.ToString();
							cboPrint.Items.Add(new JALRABEXListItemString(sCode, mNode.Attributes["Title"].Value.ToString()));
						}
					}

				}
			}
			cboPrint.refreshDropDownWidth();

			cboExclude.SelectedIndex = 3;
			radBalance.Checked = true;
			// Balance is the default mode, so both date pickers start disabled.
			dtpFrom.Enabled = false;
			dtpTo.Enabled = false;
			// Dates default to the first and last day of the current month. They matter only once
			// As At or Period is chosen.
			dtpFrom.Value = JALRABEXDate.MonthStart(DateTime.Now);
			dtpTo.Value = JALRABEXDate.MonthEnd(DateTime.Now);
			iSelect = 0;
			JALRABEXCombobox.SetSelectedValue(cboPrint, "");
			// Seeds the item list with an "All" entry. Elsewhere a filter string of 'All' in
			// quotes is treated as no item restriction.
			ListViewItem item = new ListViewItem("All");
			item.Name = "All";
			lstViewItem.Items.Add(item);
			sItem = CommonUtility.GetFilterString(lstViewItem);

			CommonUtility.InitializeListView(lstViewItem);
		}

		private void cboLot_DropDown(object sender, EventArgs e)
		{
			ccComboBox cbo = (ccComboBox)sender;
			cbo.Items.Clear();
			ComboCollectionString cmbCollection = new ComboCollectionString();
			// Lists distinct non-null lots for the current company. The company code has its
			// quotes doubled by EscapeSql.
			string sSQL = "SELECT DISTINCT sStockLot FROM jalrabexStock "
						+ "WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "' "
						+ "AND sStockLot IS NOT NULL";
			// Uses the sItem field, not the list view directly. The field is refreshed by
			// btnBItem_Click, LoadDataSet and FormInit.
			if (!string.IsNullOrEmpty(sItem) && sItem != "'All'")
				sSQL += Environment.NewLine + "AND sItemCode IN (" + sItem + ")";
			sSQL += Environment.NewLine + "ORDER By sStockLot";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
			foreach (DataRow dr in dt.Rows)
				cmbCollection.addItem(new JALRABEXListItemString(string.Concat(dr["sStockLot"]), string.Concat(dr["sStockLot"])));
			if (cmbCollection.items.Count > 0)
				cbo.Items.AddRange(cmbCollection.items.ToArray());
			// Widens the drop-down to fit the longest lot text.
			cbo.resizeDropDownWidth(cmbCollection.sLongestString);
		}

		/// <summary>
		/// Preview path: gather the data, then show or refresh the preview window.
		/// </summary>
		protected override void FormShow()
		{
			LoadDataSet();
			OpenPreview();
		}

		private void LoadDataSet()
		{
			ReportDisplay = ReportDisplayEnum.Yes;
			iSelect = 1;
			// The dates are captured even in Balance mode, so the print helpers can still put them
			// in titles.
			dtFrom = dtpFrom.Value;
			dtTo = dtpTo.Value;
			sItem = CommonUtility.GetFilterString(lstViewItem);
			sLot = ucCTLot.Txt;
			sWarehouse = ucCTWarehouse.Txt;
			sLocation = ucCTLocation.Txt;            
			bDocu = chkDocu.Checked;
			sCat1 = ucCTCat1.Txt;
			sCat2 = ucCTCat2.Txt;
			sCat3 = ucCTCat3.Txt;
			iExclude = JALRABEXCombobox.GetSelectedValue(cboExclude);
			// Period passes both bounds, As At passes an empty from-date so only the upper bound
			// applies, and Balance uses the overload without dates.
			if (radPeriod.Checked)
			{
				iSelect = 3;
				dsRpt1 = CCStockTrans.getStockDS(JALRABEXDate.DateToDBString(dtpFrom.Value, true), JALRABEXDate.DateToDBString(dtpTo.Value, false), bDocu,
				iExclude, sItem, sLot, sWarehouse, sLocation, false,
				sCat1, sCat2, sCat3);
			}
			else if (radTill.Checked)
			{
				iSelect = 2;
				dsRpt1 = CCStockTrans.getStockDS("", JALRABEXDate.DateToDBString(dtpTo.Value, false), bDocu,
				iExclude, sItem, sLot, sWarehouse, sLocation, false,
				sCat1, sCat2, sCat3);
			}
			else
			{
				iSelect = 1;
				dsRpt1 = CCStockTrans.getStockDS(iExclude, sItem, sLot, sWarehouse, sLocation, false,
				sCat1, sCat2, sCat3);
			}
		}

		private void OpenPreview()
		{
			bool isFound = false;
			// Reuses every open preview of the same type whose title matches this form. This
			// requires MdiParent to be set.
			foreach (Form item in MdiParent.MdiChildren)
			{
				if (item.GetType() == typeof(frmRptStockTrans_Preview) && item.Text == this.Text)
				{
					((frmRptStockTrans_Preview)item).PreviewDataSet = dsRpt1;
					((frmRptStockTrans_Preview)item).StockTransInfo = new StockTransInformation(iSelect, dtpFrom.Value, dtpTo.Value, bDocu);
					((frmRptStockTrans_Preview)item).RefreshPreview();
					item.Activate();
					isFound = true;
				}
			}

			if (!isFound)
			{
				// No matching preview exists, so a new one is opened to the right of this form.
				frmRptStockTrans_Preview rpt = new frmRptStockTrans_Preview(dsRpt1);
				rpt.StartPosition = FormStartPosition.Manual;
				rpt.Text = this.Text;
				rpt.MdiParent = MdiParent;
				rpt.StockTransInfo = new StockTransInformation(iSelect, dtpFrom.Value, dtpTo.Value, bDocu);
				rpt.Location = new Point(Location.X + Width, Location.Y);
				rpt.Show();
			}
		}

		private void radBalance_Click(object sender, EventArgs e)
		{
			// Balance mode needs no dates. The Checked test matters because
			// BindStockTransFormInfoToControl calls this handler for each mode in turn.
			if (radBalance.Checked)
			{
				dtpFrom.Enabled = false;
				dtpTo.Enabled = false;
			}
		}

		private void radTill_Click(object sender, EventArgs e)
		{
			if (radTill.Checked)
			{
				// As At uses only the end date.
				dtpFrom.Enabled = false;
				dtpTo.Enabled = true;
			}
		}

		private void radPeriod_Click(object sender, EventArgs e)
		{
			if (radPeriod.Checked)
			{
				// Period uses both dates.
				dtpFrom.Enabled  = true;
				dtpTo.Enabled = true;
			}
		}

        protected override void ReportPrint()
        {
            Boolean bPrintCategorySummary = false;
            Boolean bPrintCardNew = false,
                    bPrintStockCardSummary = false;

            // A null option string becomes empty because the helpers compare it with string.Empty
            // before splitting.
            l_ReportOptionParameter = ucStyleOption.ReportOptionParameterString;

            if (l_ReportOptionParameter == null) l_ReportOptionParameter = String.Empty;

            LoadDataSet();

            // Codes S0001, S0002, S0004 and S0005 go to printStock. S0003 goes to printTrans and
            // S0101 to printCard. S0201–S0214, S0301–S0307 and S0401–S0403 set one flag each, and
            // any other code prints nothing.
            if (iSelect == 0)
                JALRABEXMessageBox.Show("No Record", this.Text);
            else if (l_ReportCode == "STKD_S0001"
                || l_ReportCode == "STKD_S0002"
                || l_ReportCode == "STKD_S0004"
                || l_ReportCode == "STKD_S0005")
                CCStockTrans.printStock(CurrentAccess.sBinPath + "\\Reports\\" + l_ReportName + ".rdlc", l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, iSelect, dtTo, sItem, sLot, sWarehouse, sLocation, l_ReportOptionParameter, dsRpt1);
            else if (l_ReportCode == "STKD_S0003") printTrans(l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, l_ReportOptionParameter);
            else if (l_ReportCode == "STKD_S0101") printCard(l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, l_ReportOptionParameter);
            else if (l_ReportCode == "STKD_S0201"
                || l_ReportCode == "STKD_S0202"
                || l_ReportCode == "STKD_S0203"
                || l_ReportCode == "STKD_S0204"
                || l_ReportCode == "STKD_S0205"
                || l_ReportCode == "STKD_S0206"
                || l_ReportCode == "STKD_S0207"
                || l_ReportCode == "STKD_S0208"
                || l_ReportCode == "STKD_S0209"
                || l_ReportCode == "STKD_S0210"
                || l_ReportCode == "STKD_S0211"
                || l_ReportCode == "STKD_S0212"
                || l_ReportCode == "STKD_S0213"
                || l_ReportCode == "STKD_S0214"
                )
                bPrintCardNew = true;
            else if (l_ReportCode == "STKD_S0301"
                || l_ReportCode == "STKD_S0302"
                || l_ReportCode == "STKD_S0303"
                || l_ReportCode == "STKD_S0304"
                || l_ReportCode == "STKD_S0305"
                || l_ReportCode == "STKD_S0306"
                || l_ReportCode == "STKD_S0307")
                bPrintStockCardSummary = true;
            else if (l_ReportCode == "STKD_S0401"
                || l_ReportCode == "STKD_S0402"
                || l_ReportCode == "STKD_S0403")
                bPrintCategorySummary = true;
            


            // At most one flag is set by the chain above. chkDocu.Checked and bDocu hold the same
            // value after LoadDataSet.
            if (bPrintCardNew)
                CCStockTrans.printCardNew(l_ReportName, l_FormTitle, l_ReportTitle,l_TypeTitle , l_ReportCode, dtFrom, dtTo, chkDocu.Checked, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, false, sCat1, sCat2, sCat3, l_ReportOptionParameter);
            else if (bPrintStockCardSummary)
                CCStockTrans.printCardSummary(l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, l_ReportCode, dtFrom, dtTo, chkDocu.Checked, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, false, sCat1, sCat2, sCat3, l_ReportOptionParameter);
            else if (bPrintCategorySummary)
                CCStockTrans.printStockCategorySummary(l_ReportName, l_FormTitle, l_ReportTitle, l_TypeTitle, l_ReportCode, dtFrom, dtTo, chkDocu.Checked, bDocu, iExclude, sItem, sLot, sWarehouse, sLocation, false, sCat1, sCat2, sCat3, l_ReportOptionParameter);
        }

		private void printTrans(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle, string sReportOptionParameter)
		{
			// Null filter fields become empty strings before being handed to getStockTranDS.
			string sDtlItem = sItem == null ? "" : sItem;
			string sDtlLot = sLot == null ? "" : sLot;
			string sDtlWH = sWarehouse == null ? "" : sWarehouse;
			string sDtlLoc = sLocation == null ? "" : sLocation;

			// Date bounds follow iSelect: Period both, As At upper only, Balance none.
			if (iSelect == 3) // Period
				dsRpt2 = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false));
			else if (iSelect == 2) // Till
				dsRpt2 = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, "", JALRABEXDate.DateToDBString(dtTo, false));
			else // Balance
				dsRpt2 = getStockTranDS(sDtlItem, sDtlLot, sDtlWH, sDtlLoc, "", "");

			// Suffix added to the subtitle. It is cleared when no filter text is built, or when
			// the options contain IsShowFilter set to TRUE.
			string sFilter = "( Filtered )";

			List<Microsoft.Reporting.WinForms.ReportParameter> paramList = new List<Microsoft.Reporting.WinForms.ReportParameter>();
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));

			string sFilterString = string.Empty;
			// Builds a fragment with <b> and <br> markup and strips single quotes. For example
			// sItem "'A1','B2'" becomes "<b>Item : </b>A1,B2".
			if (sItem != "" && sItem != "'All'") sFilterString += "<b>Item : </b>" + sItem.Replace("'", "");
			if (sLot != "") sFilterString += "<br><b>Lot : </b>" + sLot.Replace("'", "");
			if (sWarehouse != "") sFilterString += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
			if (sLocation != "") sFilterString += "<br><b>Location : </b>" + sLocation.Replace("'", "");
			if (string.IsNullOrEmpty(sFilterString)) sFilter = string.Empty;
            
            // Reads the options as alternating name and value. IsShowFilter is not passed on; it
            // adds a FilterString parameter instead, whatever its value. Every other pair becomes
            // a report parameter with that name, so "AlternateColor|LightGrey" gives
            // AlternateColor = LightGrey.
            if (sReportOptionParameter != string.Empty)
            {
                string[] sStrOption = sReportOptionParameter.Split('|');
                for (int i = 0; i < sStrOption.Length; i += 2)
                {
                    if (sStrOption[i] == "IsShowFilter")
                    {
                        if (sStrOption[i + 1].ToUpper() == "TRUE")
                        {
                            sFilter = string.Empty;
                        }

                        paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("FilterString", sFilterString, false));
                    }
                    else
                    {
                        paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter(sStrOption[i], sStrOption[i + 1], false)); 
                    }
                }
            }
            
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", sReportTitle, false));
			// Produces for example "Type: T      Date: From d1 To d2 ( Filtered )", with both
			// dates in CurrentAccess.sDateFormat.
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("SubTitle",
				string.Format("Type: {0}      Date: From {1} To {2} {3}",
				sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat),
				dtTo.ToString(CurrentAccess.sDateFormat), sFilter), false));
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));

			// The data source name must match the dataset name inside the RDLC file. The dialog is
			// modal.
			JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc",
			 "jalrabexStockTrans_dtStockTrans", dsRpt2, paramList.ToArray());
			rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
			rpt.StartPosition = FormStartPosition.CenterScreen;
			rpt.ShowDialog();
		}

		private void printCard()
		{
			// Fixed-layout variant: always uses rptStockCard.rdlc and exactly five parameters,
			// with no style options or filter text.
			DataSet dsRptCard = CCStockTrans.getStockCardDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), bDocu,
				sItem, false, sLot, sWarehouse, sLocation, chkDetail.Checked);

			Microsoft.Reporting.WinForms.ReportParameter[] param = new Microsoft.Reporting.WinForms.ReportParameter[5];
			param[0] = new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false);
			param[1] = new Microsoft.Reporting.WinForms.ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false);
			param[2] = new Microsoft.Reporting.WinForms.ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false);
			param[3] = new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false);
			// DateTypeText labels the report as using document dates when chkDate is ticked.
			if (chkDate.Checked)
				param[4] = new Microsoft.Reporting.WinForms.ReportParameter("DateTypeText", " (Document Date)");
			else
				param[4] = new Microsoft.Reporting.WinForms.ReportParameter("DateTypeText", "");
			JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\rptStockCard.rdlc",
				"dtStockCard", dsRptCard, param);
			rpt.StartPosition = FormStartPosition.CenterScreen;
			rpt.ShowDialog();
		}

		private void printCard(string sReportName, string sFormTitle, string sReportTitle, string sTypeTitle, string sReportOptionParameter)
		{
			// Stock card data for the captured dates and filters. chkDetail decides whether detail
			// rows are requested.
			DataSet dsRptCard = CCStockTrans.getStockCardDS(JALRABEXDate.DateToDBString(dtFrom, true), JALRABEXDate.DateToDBString(dtTo, false), bDocu,
				sItem, false, sLot, sWarehouse, sLocation, chkDetail.Checked);

			string sDateType = string.Empty;

			string sFilter = "( Filtered )";

			List<Microsoft.Reporting.WinForms.ReportParameter> paramList = new List<Microsoft.Reporting.WinForms.ReportParameter>();
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("Company", CurrentAccess.sCompanyName, false));
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("FromDate", dtFrom.ToString(CurrentAccess.sDateFormat), false));
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("ToDate", dtTo.ToString(CurrentAccess.sDateFormat), false));
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("ValueFormat", JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency, true), false));
			// sDateType repeats the label so it can also be appended to the end date in the
			// subtitle.
			if (chkDate.Checked)
			{
				paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("DateTypeText", " (Document Date)"));
				sDateType = " (Document Date)";
			}
			else
				paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("DateTypeText", ""));

			// Filter text and option handling work the same way as in printTrans.
			string sFilterString = string.Empty;
			if (sItem != "" && sItem != "'All'") sFilterString += "<b>Item : </b>" + sItem.Replace("'", "");
			if (sLot != "") sFilterString += "<br><b>Lot : </b>" + sLot.Replace("'", "");
			if (sWarehouse != "") sFilterString += "<br><b>Warehouse : </b>" + sWarehouse.Replace("'", "");
			if (sLocation != "") sFilterString += "<br><b>Location : </b>" + sLocation.Replace("'", "");
			if (string.IsNullOrEmpty(sFilterString)) sFilter = string.Empty;

            if (sReportOptionParameter != string.Empty)
            {
                string[] sStrOption = sReportOptionParameter.Split('|');
                for (int i = 0; i < sStrOption.Length; i += 2)
                {
                    if (sStrOption[i] == "IsShowFilter")
                    {
                        if (sStrOption[i + 1].ToUpper() == "TRUE")
                        {
                            sFilter = string.Empty;
                        }

                        paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("FilterString", sFilterString, false));
                    }
                    else
                    {
                        paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter(sStrOption[i], sStrOption[i + 1], false));
                    }
                }
            }
            
			paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("Title", sReportTitle));
            paramList.Add(new Microsoft.Reporting.WinForms.ReportParameter("SubTitle",
				string.Format("Type: {0}      Date: From {1} To {2} {3}",
				sTypeTitle, dtFrom.ToString(CurrentAccess.sDateFormat),
				dtTo.ToString(CurrentAccess.sDateFormat) + sDateType, sFilter)));

			// The report file comes from the selected report name, unlike the parameterless
			// overload.
			JALRABEXPrint rpt = new JALRABEXPrint(CurrentAccess.sBinPath + "\\Reports\\" + sReportName + ".rdlc",
				"dtStockCard", dsRptCard, paramList.ToArray());
			rpt.Text = "NorsaVexPrint - " + sFormTitle + " [" + sReportName + "]";
			rpt.StartPosition = FormStartPosition.CenterScreen;
			rpt.ShowDialog();
		}
        
		private void cboPrint_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bEnable = false;
			if (cboPrint.SelectedIndex != -1)
			{
				string sReportType = JALRABEXCombobox.GetSelectedValueString(cboPrint);
				// Only a selected value of "S01" enables the date and detail boxes; any other
				// selection disables them. Both boxes are hidden by the designer.
				if (sReportType == "S01") bEnable = true;
			}
			chkDate.Enabled = bEnable;
			chkDetail.Enabled = bEnable;
		}

		#endregion

		#region Function

		private void grpFilter_Enter(object sender, EventArgs e)
		{

		}

		private static string EscapeSql(string sValue)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
			// O'Neil becomes O''Neil. Null is returned as is.
			return sValue == null ? sValue : sValue.Replace("'", "''");
		}

		public DataSet getStockTranDS(string sDtlItem, string sDtlLot, string sDtlWH, string sDtlLoc, string sFrom, string sTo)
		{
			// Filters on the insert timestamp by default, or on the transaction date when document
			// date is chosen.
			string sDate = "dtInsert_dt";
			if (bDocu) sDate = "dtStockTransDate";
			string sSQL = "  SELECT iStockTrans_id, sStockTransType AS Type, sStockTransDocu AS Docu, iStockRevision AS Revision,";
			sSQL += Environment.NewLine + "  nStockTransQty AS Qty, nStockDOQty AS DOQty, nStockTransCost AS Cost,";
			// Unit cost per row, rounded to 4 places. It is 0 when quantity or cost is zero, which
			// avoids dividing by zero.
			sSQL += Environment.NewLine + "  CASE WHEN nStockTransQty = 0 OR nStockTransCost = 0 THEN 0 ELSE ROUND(nStockTransCost / nStockTransQty, 4) END AS Unit,";
			// The BF columns start as 0 placeholders so the loop below can write running totals
			// into them.
			sSQL += Environment.NewLine + "  dtInsert_dt AS [Update], dtStockTransDate AS Date, dtStockPostDate AS Post, 0 AS QtyBF, 0 AS DOQtyBF, 0.0 AS CostBF, 0.0 AS UnitBF";
			sSQL += Environment.NewLine + "  FROM jalrabexStockTrans";
			sSQL += Environment.NewLine + "  WHERE sCompanyCode = '" + EscapeSql(CurrentAccess.sCompanyCode) + "'";
			// The conditions test the member fields but insert the null-safe arguments. The item
			// list goes in unescaped; lot, warehouse and location go through EscapeSql.
			if (sItem != "" && sItem != "'All'") sSQL += Environment.NewLine + "  AND sItemCode IN (" + sDtlItem + ")";
			if (sLot != "") sSQL += Environment.NewLine + "  AND ISNULL(sStockTransLot, '') = '" + EscapeSql(sDtlLot) + "'";
			if (sWarehouse != "") sSQL += Environment.NewLine + "  AND ISNULL(sWarehouseCode, '') = '" + EscapeSql(sDtlWH) + "'";
			if (sLocation != "") sSQL += Environment.NewLine + "  AND ISNULL(sStockTransLocation, '') = '" + EscapeSql(sDtlLoc) + "'";
			// An empty bound string leaves that side of the range open.
			if (sFrom != "") sSQL += Environment.NewLine + "  AND " + sDate + " >= '" + sFrom + "'";
			if (sTo != "") sSQL += Environment.NewLine + "  AND " + sDate + " <= '" + sTo + "'";
			// Ordering by id makes the running totals accumulate in transaction order.
			sSQL += Environment.NewLine + "  ORDER BY iStockTrans_id";

			DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
			// Totals run across every returned row, not per item or warehouse. Rows Qty 10 Cost 50
			// and then Qty -4 Cost -20 give QtyBF 10, CostBF 50, UnitBF 5 and then QtyBF 6, CostBF
			// 30, UnitBF 5.
			int iQtyBF = 0;
			int iDOQtyBF = 0;
			decimal decCostBF = 0, decUnitBF = 0;
			// A null or table-less result is returned unchanged.
			if (ds != null && ds.Tables.Count > 0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					iQtyBF += JALRABEXConvert.ToInt32(dr["Qty"]);
					iDOQtyBF += JALRABEXConvert.ToInt32(dr["DOQty"]);
					decCostBF += JALRABEXConvert.ToDecimal(dr["Cost"]);
					if (iQtyBF == 0 || decCostBF == 0)
						decUnitBF = 0;
					else
						decUnitBF = Math.Round(decCostBF / JALRABEXConvert.ToDecimal(iQtyBF), 4);

					dr["QtyBF"] = iQtyBF;
					dr["DOQtyBF"] = iDOQtyBF;
					dr["CostBF"] = decCostBF;
					dr["UnitBF"] = decUnitBF;
				}
			}
			return ds;
		}

        private void btnBItem_Click(object sender, EventArgs e)
        {
            CommonUtility.ShowCommonBrowse(lstViewItem, "Item", ref mItemTable);
            lstViewItem.Tag = mItemTable;
            // Recomputes sItem at once so the lot drop-down sees the new selection before
            // LoadDataSet runs.
            sItem = CommonUtility.GetFilterString(lstViewItem);
        }

		private void BindStockTransFormInfoToControl()
		{
			if (mStockTransFormInfo != null)
			{
				// Each mode is set and its handler run with null arguments. A handler acts only
				// when its radio is checked, so the date enabling matches the restored mode.
				radBalance.Checked = mStockTransFormInfo.radBalanceValue;
				radBalance_Click(null, null);
				radTill.Checked = mStockTransFormInfo.radTillValue;
				radTill_Click(null, null);
				radPeriod.Checked = mStockTransFormInfo.radPeriodValue;
				radPeriod_Click(null, null);
				chkDocu.Checked = mStockTransFormInfo.chkDocuValue;
				// Dates are set after the mode handlers, which change only Enabled and not Value.
				dtpFrom.Value = mStockTransFormInfo.dtpFromValue;
				dtpTo.Value = mStockTransFormInfo.dtpToValue;
				// Selects by display text, so the saved value must equal one of the exclusion item
				// texts.
				cboExclude.Text = mStockTransFormInfo.cboExcludeValue;
				lstViewItem.Items.Clear();

				// Copies cloned items and gives each clone the source item's Name. sItem is not
				// recomputed here; it keeps its earlier value until an item browse or LoadDataSet.
				foreach (ListViewItem lvi in mStockTransFormInfo.lstViewItemValue.Items)
					lstViewItem.Items.Add((ListViewItem)lvi.Clone()).Name = lvi.Name;
				
				ucCTLot.Txt = mStockTransFormInfo.ucCTLotValue;
				ucCTWarehouse.Txt = mStockTransFormInfo.ucCTWarehouseValue;
				ucCTLocation.Txt = mStockTransFormInfo.ucCTLocationValue;
				ucCTCat1.Txt = mStockTransFormInfo.ucCTCat1Value;
				ucCTCat2.Txt = mStockTransFormInfo.ucCTCat2Value;
				ucCTCat3.Txt = mStockTransFormInfo.ucCTCat3Value;
				chkDate.Checked = mStockTransFormInfo.chkDateValue;
				chkDetail.Checked = mStockTransFormInfo.chkDetailValue;
			}
		}
		#endregion
	}
}
