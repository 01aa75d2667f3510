/*
 * Fills WinForms combo boxes, data-grid combo columns and one text box's autocomplete list with
 * lookup entries for the current company. Each public loader clears the control and fills a
 * ComboCollectionString, either through a private loadList helper or an inline loop. The rows come
 * from a buffered DataTable under CurrentAccess.buffer, a SQL query or a data-access object. The
 * loader then copies the items into the control and widens the drop-down to fit the longest text
 * collected. Overloads that take a JALRABEXFormBase first attach a context menu whose Refresh,
 * Open and Sort entries call that form's handlers, tagged with a register form name. Most loaders
 * catch their own exceptions and report them through JALRABEXUtility.ShowMessage with a method
 * label, so callers never see the exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.WinApp.Library;
using ccComboBoxColumn = JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn;

namespace JALRABEX.WinApp {	
	/// <summary>
	/// Every member is static and the class holds no fields. All shared input comes from
	/// CurrentAccess: the buffers, the company code, the sort settings and the cached item lists. A
	/// loader's result therefore reflects whatever those hold at the moment it is called.
	/// </summary>
	public class JALRABEXLoadCombo {	
		/// <summary>
		/// Prepares a value for a single-quoted SQL or DataTable filter literal by doubling each
		/// single quote. Adding "" first turns a null argument into an empty string rather than a
		/// null reference. Example: it's becomes it''s.
		/// </summary>
		private static string sqlText(string s) {
			return (s + "").Replace("'", "''");
		}
		//=====================            Adjustment Code            =====================
		private static void loadListAdjustment(ComboCollectionString cc) {
			// Reads the buffered adjustment table in its stored row order, with no filter or sort.
			// Each entry's value is the code and its text is "code - description".
			DataTable dt = CurrentAccess.buffer.bfAdjustment.Data;
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sAdjCode"] + "", dr["sAdjCode"] + " - " + dr["sAdjDescription"]));
			}
		}

		/// <summary>
		/// Follows the sequence most ccComboBox loaders here use: attach the context menu when a
		/// form is given, clear, collect, add the items only if any were collected, then size the
		/// drop-down from the collection's longest string.
		/// </summary>
		public static void loadCboAdjustment(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmAdjustmentReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListAdjustment(cc);
				// The guard skips AddRange when the buffer had no rows, so the combo is left
				// cleared and empty rather than refilled.
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboAdjustment()");
			}
		}

		/// <summary>
		/// This is the grid-column form of the adjustment loader. It builds the same list but also
		/// makes the column editable at the end.
		/// </summary>
		public static void loadCboAdjustment(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmAdjustmentReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListAdjustment(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				// ReadOnly is cleared only after the items are in place. If an earlier step
				// throws, the catch skips this line and the column keeps its previous ReadOnly
				// setting.
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboAdjustment()");
			}
		}
		//=====================            BP Code            =====================
		private static void loadListBP(ComboCollectionString cc, bool includeAll, string sType) {
			// (comment omitted)
			List<JALRABEXListItemString> cii = new List<JALRABEXListItemString>();

			// Filters, sorts and copies the buffered partner table, then turns each row into an
			// item. An optional "All" entry is placed first.
			DataView dv = new DataView(CurrentAccess.buffer.bfBP.Data);
			// sType "C" keeps partners that have C-side info XML and are active on that side, and
			// "V" does the same for the V side. Any other value, including "", keeps partners
			// active on either side.
			if (sType == "C") dv.RowFilter = "sBPInfoCXml <> '' AND iBPCInactive = 0";
			else if (sType == "V") dv.RowFilter = "sBPInfoVXml <> '' AND iBPVInactive = 0";
			else dv.RowFilter = "(sBPInfoCXml <> '' AND iBPCInactive = 0) OR (sBPInfoVXml <> '' AND iBPVInactive = 0)";
			// The sort follows CurrentAccess.eBPSort: Code sorts by sBPCode, and every other
			// setting sorts by sBPName.
			if (CurrentAccess.eBPSort == JALRABEXCombobox.ComboSortTypeEnum.Code) dv.Sort = "sBPCode";
			else dv.Sort = "sBPName";
			// ToTable copies the filtered view in its sort order, so the loop below sees rows
			// already sorted.
			DataTable dt = dv.ToTable();

			// The "All" entry is added before any partner so it always comes first, and its value
			// is an empty string.
			if (includeAll) cc.addItem(new JALRABEXListItemString("", "All"));
			foreach (DataRow dr in dt.Rows) {
				// The text starts with whichever field the list is sorted on. Code B01 with name
				// Delta shows "B01 - Delta" under Code sort and "Delta - B01" otherwise, and the
				// value is B01 either way.
				if (CurrentAccess.eBPSort == JALRABEXCombobox.ComboSortTypeEnum.Code) cc.addItem(new JALRABEXListItemString(dr["sBPCode"] + "", dr["sBPCode"] + " - " + dr["sBPName"]));
				else cc.addItem(new JALRABEXListItemString(dr["sBPCode"] + "", dr["sBPName"] + " - " + dr["sBPCode"]));
			}
		}

		/// <summary>
		/// Shortcut for loading every active partner without the "All" entry and without a context
		/// menu.
		/// </summary>
		public static void loadCboBP(ccComboBox cbo) {
			loadCboBP(cbo, false);
		}

		/// <summary>
		/// Loads active partners of both sides, optionally with "All" first, and attaches no
		/// context menu.
		/// </summary>
		public static void loadCboBP(ccComboBox cbo, bool includeAll) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListBP(cc, includeAll, "");
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBP()");
			}
		}

		/// <summary>
		/// Attaches the frmBPReg menu before loading. For that tag, addContextMenu also adds a
		/// Print Envelope entry.
		/// </summary>
		public static void loadCboBP(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmBPReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListBP(cc, false, "");
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBP()");
			}
		}

		/// <summary>
		/// Same as the form overload above, but limits the partners to the side given by sType
		/// ("C", "V" or anything else for both).
		/// </summary>
		public static void loadCboBP(JALRABEXFormBase fBase, ccComboBox cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmBPReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListBP(cc, false, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBP()");
			}
		}

		/// <summary>
		/// Side-limited partner list without a context menu. sType is passed straight to
		/// loadListBP.
		/// </summary>
		public static void loadCboBP(ccComboBox cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListBP(cc, false, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBP()");
			}
		}

		/// <summary>
		/// Grid-column partner list for both sides, with no "All" entry and no context menu, and
		/// the column made editable.
		/// </summary>
		public static void loadCboBP(ccComboBoxColumn cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListBP(cc, false, "");
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBP()");
			}
		}

		/// <summary>
		/// Grid-column partner list limited by sType. The column's own context menu is rebuilt with
		/// the frmBPReg tag first.
		/// </summary>
		public static void loadCboBP(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmBPReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListBP(cc, false, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBP()");
			}
		}

		/// <summary>
		/// Queries the database directly instead of the partner buffer and lists partner names
		/// only. The name serves as both value and text, in name order.
		/// </summary>
		public static void loadCboCustomer(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				string sSQL = "SELECT sBPName FROM jalrabexBP bp";
				sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexBPInfo dtl ON bp.sBPCode = dtl.sBPCode";
				// The WHERE clause tests columns of the outer-joined info table, so partners with
				// no info row for the current company have NULL there and are dropped. Only
				// partners with non-null C-side info for the company remain.
				sSQL += Environment.NewLine + "WHERE dtl.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND dtl.sBPInfoCXml IS NOT NULL";
				sSQL += Environment.NewLine + "ORDER BY sBPName";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sBPName"] + "", dr["sBPName"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCustomer()");
			}
		}

		/// <summary>
		/// Lists buffered customer group names in stored order, with the name used as both value
		/// and text.
		/// </summary>
		public static void loadCboBPCustomerGroup(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmBPCustomerGrpReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfBPCustomerGrp.Data;
				foreach (DataRow dr in dt.Rows) {
					string s = dr["sBPCustomerGrpName"] + "";
					cc.addItem(new JALRABEXListItemString(s, s));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBPCustomerGroup()");
			}
		}

		/// <summary>
		/// Vendor-group counterpart of the customer group loader. It reads sBPVendorGrpName from
		/// its own buffer.
		/// </summary>
		public static void loadCboBPVendorGroup(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmBPVendorGrpReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfBPVendorGrp.Data;
				foreach (DataRow dr in dt.Rows) {
					string s = dr["sBPVendorGrpName"] + "";
					cc.addItem(new JALRABEXListItemString(s, s));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBPVendorGroup()");
			}
		}

		/// <summary>
		/// Lists the buffered locations of one partner, found with DataTable.Select on the escaped
		/// code. A code with no locations leaves the combo empty.
		/// </summary>
		public static void loadCboBPLocation(ccComboBox cbo, string sBPCode) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataRow[] rows = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sqlText(sBPCode) + "'");
				foreach (DataRow dr in rows) {
					cc.addItem(new JALRABEXListItemString(dr["sBPLocationCode"] + "", dr["sBPLocationCode"] + " - " + dr["sBPLocationName"]));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBPLocation()");
			}
		}
		//=====================            Chart Code            =====================
		private static void loadListChart(ComboCollectionString cc, string sType, bool bSort) {
			// The base filter keeps active charts. Each recognised sType appends one category
			// condition, and the trailing space lets that "AND ..." join cleanly. An empty or
			// unrecognised sType adds nothing, so every active chart is listed.
			string sWhere = "isInactive = 0 ";
			// Example: sType "Cost" produces the filter "isInactive = 0 AND sCategoryCode IN
			// ('40', '41')".
			if (sType == "Debtor") sWhere += "AND sCategoryCode = '12'";
			else if (sType == "Stock") sWhere += "AND sCategoryCode = '13'";
			else if (sType == "Creditor") sWhere += "AND sCategoryCode = '22'";
			else if (sType == "Cost") sWhere += "AND sCategoryCode IN ('40', '41')";
			else if (sType == "Income") sWhere += "AND sCategoryCode IN ('50', '51')";
			else if (sType == "Expense") sWhere += "AND sCategoryCode IN ('30', '31')";
			else if (sType == "CostExpense") sWhere += "AND sCategoryCode IN ('30', '31', '40', '41')";
			else if (sType == "Equity") sWhere += "AND sCategoryCode = '61'";
			else if (sType == "Unrealise") sWhere += "AND sCategoryCode IN ('30', '61')";
			else if (sType == "Dep") sWhere += "AND sCategoryCode = '70'";
			else if (sType == "Bank") sWhere += "AND sCategoryCode IN ('90', '91')";
			else if (sType == "PL") sWhere += "AND sCategoryCode IN ('30', '31', '40', '41', '50', '51')";
			else if (sType == "BS") sWhere += "AND NOT (sCategoryCode IN ('30', '31', '40', '41', '50', '51'))";
			else if (sType == "GL") sWhere += "AND sCategoryCode <> '13'";
			else if (sType == "Mode") sWhere += "AND sCategoryCode IN ('90', '91', '20')";
			else if (sType == "StockAdj") sWhere += "AND sCategoryCode IN ('20', '21', '30', '31', '40', '41')";
			else if (sType == "Std") sWhere += "AND sCategoryCode NOT IN ('12', '22')";
			else if (sType == "StdExcludeStock") sWhere += "AND sCategoryCode NOT IN ('12', '13', '22')";
			else if (sType == "StdExcludeBank") sWhere += "AND sCategoryCode NOT IN ('12', '13', '22', '90', '91')";

			// The filter is applied to a DataView over the buffered chart table, so the buffer
			// itself is not changed.
			DataView dv = new DataView(CurrentAccess.buffer.bfChart.Data);
			dv.RowFilter = sWhere;
			// Description order is used only when bSort is true and eChartSort is Name. The
			// ccComboBox loaders pass false, so their lists are always in code order.
			if (bSort && CurrentAccess.eChartSort == JALRABEXCombobox.ComboSortTypeEnum.Name) dv.Sort = "sChartDescription";
			else dv.Sort = "sChartCode";
			DataTable dt = dv.ToTable();

			foreach (DataRow dr in dt.Rows) {
				// The text leads with the sort field, as in the partner list. Code 1000 described
				// as Cash shows "Cash - 1000" under name sort and "1000 - Cash" otherwise.
				if (bSort && CurrentAccess.eChartSort == JALRABEXCombobox.ComboSortTypeEnum.Name) cc.addItem(new JALRABEXListItemString(dr["sChartCode"] + "", dr["sChartDescription"] + " - " + dr["sChartCode"]));
				else cc.addItem(new JALRABEXListItemString(dr["sChartCode"] + "", dr["sChartCode"] + " - " + dr["sChartDescription"]));
			}
		}

		/// <summary>
		/// Loads charts for an explicit list of category codes from the database rather than the
		/// buffer. It joins each chart to the current company's cheque row so the cheque
		/// description can be appended to the chart description.
		/// </summary>
		private static void loadListChart(ComboCollectionString cc, List<string> codes, bool bSort) {
			string sWhere = "";
			// Builds a comma-separated list of quoted, escaped codes for the IN clause. The list
			// ["90", "91"] becomes '90', '91'.
			foreach (string s in codes) {
				if (sWhere == "") sWhere = "'" + sqlText(s) + "'";
				else sWhere += ", '" + sqlText(s) + "'";
			}
			// RTRIM removes the joining space when there is no cheque description. A chart
			// described as Bank A with no cheque row yields "Bank A", not "Bank A ".
			string sSQL = "SELECT jalrabexChart.sChartCode, RTRIM(jalrabexChart.sChartDescription + ' ' + ISNULL(a.sDescription, '')) AS sChartDescription FROM jalrabexChart";
			sSQL += Environment.NewLine + "LEFT OUTER JOIN (";
			sSQL += Environment.NewLine + "SELECT sChartCode, sDescription, isInactive FROM jalrabexCheque WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
			sSQL += Environment.NewLine + ")a ON a.sChartCode = jalrabexChart.sChartCode";
			// Charts with no cheque row have a.isInactive null, which counts as 0, so they stay in
			// the list. Only charts whose cheque row is flagged inactive drop out. This query does
			// not read jalrabexChart.isInactive, unlike the buffered path in the other
			// loadListChart.
			sSQL += Environment.NewLine + "WHERE ISNULL(a.isInactive, 0) = 0";
			// If the codes list is empty, the query falls back to category '0', so only charts in
			// that category come back.
			if (sWhere == "") sSQL += Environment.NewLine + "AND sCategoryCode = '0'";
			else sSQL += Environment.NewLine + "AND sCategoryCode IN (" + sWhere + ")";
			// The ORDER BY repeats the combined description expression so that the name sort
			// matches the text shown. It is used under the same bSort and eChartSort Name
			// condition as the buffered path.
			if (bSort && CurrentAccess.eChartSort == JALRABEXCombobox.ComboSortTypeEnum.Name) sSQL += Environment.NewLine + "ORDER BY RTRIM(jalrabexChart.sChartDescription + ' ' + ISNULL(a.sDescription, ''))";
			else sSQL += Environment.NewLine + "ORDER BY jalrabexChart.sChartCode";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);

			foreach (DataRow dr in dt.Rows) {
				if (bSort && CurrentAccess.eChartSort == JALRABEXCombobox.ComboSortTypeEnum.Name) cc.addItem(new JALRABEXListItemString(dr["sChartCode"] + "", dr["sChartDescription"] + " - " + dr["sChartCode"]));
				else cc.addItem(new JALRABEXListItemString(dr["sChartCode"] + "", dr["sChartCode"] + " - " + dr["sChartDescription"]));
			}
		}
		/// <summary>
		/// Buffered chart list by type for a plain combo, always in code order and without a
		/// context menu.
		/// </summary>
		public static void loadCboChart(ccComboBox cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListChart(cc, sType, false);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChart()");
			}
		}

		/// <summary>
		/// Chart list for explicit category codes, queried from the database and shown in code
		/// order.
		/// </summary>
		public static void loadCboChart(ccComboBox cbo, List<string> codes) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListChart(cc, codes, false);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChart()");
			}
		}

		/// <summary>
		/// Looks for a per-form, per-control override in the system settings using frm.Name and
		/// cbo.Name. When one exists, its codes replace sType and its Remark becomes the combo's
		/// tooltip; otherwise the type-based list is used.
		/// </summary>
		public static void loadCboChart(ccComboBox cbo, string sType, ccForm frm) {
			try {
				JALRABEXChartComboItem ci = getChartItem(frm.Name, cbo.Name);
				if (ci == null) loadCboChart(cbo, sType);
				else {
					frm.toolTip.SetToolTip(cbo, ci.Remark);
					loadCboChart(cbo, ci.Codes);
				}
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChart()");
			}
		}

		/// <summary>
		/// Same override logic as the ccForm overload, keyed by the base form's name and using its
		/// tooltip. The frmChartReg menu is attached first.
		/// </summary>
		public static void loadCboChart(JALRABEXFormBase fBase, ccComboBox cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmChartReg");
				JALRABEXChartComboItem ci = getChartItem(fBase.Name, cbo.Name);
				if (ci == null) loadCboChart(cbo, sType);
				else {
					fBase.toolTip.SetToolTip(cbo, ci.Remark);
					loadCboChart(cbo, ci.Codes);
				}
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChart()");
			}
		}

		/// <summary>
		/// Grid-column chart loader. It passes "Chart" as the sort tag so the column menu gets a
		/// Sort entry, and passes bSort true so the list follows eChartSort. An override's Remark
		/// goes into the column's ToolTipText.
		/// </summary>
		public static void loadCboChart(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmChartReg", "Chart");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				JALRABEXChartComboItem ci = getChartItem(fBase.Name, cbo.Name);
				if (ci == null) loadListChart(cc, sType, true);
				else {
					cbo.ToolTipText = ci.Remark;
					loadListChart(cc, ci.Codes, true);
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChart()");
			}
		}

		/// <summary>
		/// Column loader with no form at hand. Overrides are looked up under the fixed form name
		/// "frmSI" together with the column's name.
		/// </summary>
		public static void loadCboChart(ccComboBoxColumn cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				JALRABEXChartComboItem ci = getChartItem("frmSI", cbo.Name);
				if (ci == null) loadListChart(cc, sType, true);
				else {
					cbo.ToolTipText = ci.Remark;
					loadListChart(cc, ci.Codes, true);
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChart()");
			}
		}

		private static JALRABEXChartComboItem getChartItem(string sForm, string sCtrl) {
			// Wraps the stored sOtherProperties fragment in a <Property> root so that a run of
			// sibling elements still parses as a single XML document. JALRABEXChartComboItems then
			// finds the entry for this form and control, and a null result means there is no
			// override.
			JALRABEXChartComboItems ci = new JALRABEXChartComboItems("<Property>" + CurrentAccess.drSystemDefault["sOtherProperties"] + "</Property>");
			return ci.getChartComboItem(sForm, sCtrl);
		}

		/// <summary>
		/// Scans every Form element for the first whose name and control attributes both match. If
		/// the XML is malformed, or a Form element lacks either attribute, the empty catch swallows
		/// the exception and null is returned, the same as for no match.
		/// </summary>
		private static XmlNode getChartComboNode(string sForm, string sCtrl) {
			try {
				string str = "<Property>" + CurrentAccess.drSystemDefault["sOtherProperties"] + "</Property>";
				XmlDocument xml = new XmlDocument();
				xml.LoadXml(str);
				XmlNodeList nl = xml.GetElementsByTagName("Form");
				foreach (XmlNode n in nl) {
					if (n.Attributes["name"].Value == sForm && n.Attributes["control"].Value == sCtrl) return n;
				}
			} catch { }
			return null;
		}

		public static void loadCboChartWithCategory(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				foreach (JALRABEXListItemString cat in CurrentAccess.CategoryList) {
					// Each category gets a header entry whose value is "-" plus the category
					// value, so headers can be told apart by that leading dash. Its text is the
					// category text as given.
					cc.addItem(new JALRABEXListItemString("-" + cat.Value, cat.Text));
					DataTable dt = JALRABEXUtility.getActiveChartDataTable(cat.Value);
					// Under each header come that category's active charts. Their text begins with
					// " - ", for example " - 1000 - Cash", so they read as entries beneath the
					// header, while their value is the bare chart code.
					foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString((dr["sChartCode"] + ""), " - " + dr["sChartCode"] + " - " + dr["sChartDescription"]));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChartWithCategory()");
			}
		}

		public static void loadCboCategory(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				// The category items are added unchanged. refreshDropDownWidth sizes the drop-down
				// from the items already in the combo, since no ComboCollectionString is built
				// here.
				cbo.Items.AddRange(CurrentAccess.CategoryList);
				cbo.refreshDropDownWidth();
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCategory()");
			}
		}
		//=====================            Cheque Code            =====================
		private static void loadListChequeLayout(ComboCollectionString cc, string sChart) {
			// Currency and bank default to empty strings. If the chart lookup below throws for any
			// reason, the empty catch keeps those defaults.
			string sCheCur = "";
			string sCheBnk = "";
			try {
				DataRow dr = CurrentAccess.buffer.bfChart.getRowByPK(sChart);
				sCheCur = dr["sCurrencyCode"] + "";
				sCheBnk = dr["sChartBank"] + "";
			} catch { }
			// Uses the ChequeLayout data object on the public connection with a custom WHERE and
			// ORDER BY. Open then starts the read, and each Read advances one row.
			ChequeLayout cl = new ChequeLayout(CurrentAccess.cnPublic);
			cl.WhereFilter = ChequeLayout.WhereFilters.ISCDWhereCustom;
			// The cheque type has the same "currency-bank" shape as the values loadCboChequeType
			// produces. Currency USD with bank B1 gives sChequeType = 'USD-B1', and a failed chart
			// lookup gives '-'.
			cl.VALNOLIAWhereCustom = " WHERE sChequeType = '" + sqlText(sCheCur) + "-" + sqlText(sCheBnk) + "' ";
			cl.OrderByFilter = ChequeLayout.OrderByFilters.ISCDOrderByCustom;
			cl.VALNOLIAOrderByCustom = " sChequeCode ";
			cl.Open(false);
			while (cl.Read()) {
				// The value is the layout code and the text is "code - name". Rows arrive in
				// sChequeCode order because of the custom ORDER BY above.
				cc.addItem(new JALRABEXListItemString(cl.sChequeCode, cl.sChequeCode + " - " + cl.sChequeName));
			}
		}

		/// <summary>
		/// Lists the cheque layouts that match the currency and bank of chart sChart. An unknown
		/// chart falls back to the '-' type described above.
		/// </summary>
		public static void loadCboChequeLayout(ccComboBox cbo, string sChart) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListChequeLayout(cc, sChart);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChequeLayout()");
			}
		}

		/// <summary>
		/// Attaches the frmChequeLayoutNewReg menu and then delegates. The inner loader catches its
		/// own errors, so the catch here mainly covers menu creation.
		/// </summary>
		public static void loadCboChequeLayout(JALRABEXFormBase fBase, ccComboBox cbo, string sChart) {
			try {
				addContextMenu(fBase, cbo, "frmChequeLayoutNewReg");
				loadCboChequeLayout(cbo, sChart);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChequeLayout()");
			}
		}
		//=====================            Company Code            =====================
		private static void loadListCompanyCode(ComboCollectionString cc) {
			// Lists every buffered company in stored order as "code - name", with the company code
			// as the value.
			DataTable dt = CurrentAccess.buffer.bfCompany.Data;
			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sCompanyCode"]+ "", dr["sCompanyCode"] + " - " + dr["sCompanyName"]));
		}
		
		/// <summary>
		/// sWhere is a DataView RowFilter expression applied as given. An empty string applies no
		/// filter, and the result is always sorted by company name.
		/// </summary>
		private static void loadListCompanyId(ComboCollectionString cc, string sWhere) {
			DataView dv = new DataView(CurrentAccess.buffer.bfCompany.Data);
			if (sWhere != "") dv.RowFilter = sWhere;
			dv.Sort = "sCompanyName";
			DataTable dt = dv.ToTable();

			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sCompanyCode"] + "", dr["sCompanyCode"] + " - " + dr["sCompanyName"]));
		}

		/// <summary>
		/// Unfiltered company list in buffer order, with no context menu.
		/// </summary>
		public static void loadCboCompany(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCompanyCode(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCompany()");
			}
		}

		/// <summary>
		/// Company list filtered by the caller's RowFilter expression and sorted by name, for
		/// example sWhere "sCompanyCode &lt;&gt; 'X'".
		/// </summary>
		public static void loadCboCompany(ccComboBox cbo, string sWhere) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCompanyId(cc, sWhere);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCompany()");
			}
		}
		//=====================            Country Code            =====================
		private static void loadListCountry(ComboCollectionString cc) {
			// The value is the country code and the text is the country name alone, with no code
			// prefix.
			DataTable dt = CurrentAccess.buffer.bfCountry.Data;
			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sCountryCode"] + "", dr["sCountryName"] + ""));
		}

		/// <summary>
		/// Country list with the frmCountryReg menu for a plain combo.
		/// </summary>
		public static void loadCboCountry(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmCountryReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCountry(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCountry()");
			}
		}

		/// <summary>
		/// Column form of the country loader. It rebuilds the column's menu and makes the column
		/// editable after loading.
		/// </summary>
		public static void loadCboCountry(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmCountryReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCountry(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCountry()");
			}
		}
		//=====================            Currency Code            =====================
		private static void loadListCurrency(ComboCollectionString cc) {
			// Lists buffered currencies in stored order as "code - name".
			DataTable dt = CurrentAccess.buffer.bfCurrency.Data;
			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sCurrencyCode"] + "", dr["sCurrencyCode"] + " - " + dr["sCurrencyName"]));
		}

		/// <summary>
		/// Currency list without a context menu. The context-menu overloads below reuse this one.
		/// </summary>
		public static void loadCboCurrency(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCurrency(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCurrency()");
			}
		}

		/// <summary>
		/// Adds the frmCurrencyReg menu, then delegates to the plain loader, which handles its own
		/// exceptions.
		/// </summary>
		public static void loadCboCurrency(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmCurrencyReg");
				loadCboCurrency(cbo);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCurrency()");
			}
		}

		/// <summary>
		/// Column currency list without a menu, made editable after the items are added.
		/// </summary>
		public static void loadCboCurrency(ccComboBoxColumn cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCurrency(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCurrency()");
			}
		}
		/// <summary>
		/// Column currency list with a frmCurrencyReg menu. The steps are inlined rather than
		/// delegated, because the column type has its own clear and menu calls.
		/// </summary>
		public static void loadCboCurrency(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmCurrencyReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListCurrency(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCurrency()");
			}
		}
		//=====================            Employee Code            =====================
		private static void loadListEmployee(ComboCollectionString cc, bool includeNoStaff) {
			// When requested, a "No Staff" entry with the value "[]" is added ahead of every
			// employee, so it is always first.
			if (includeNoStaff) cc.addItem(new JALRABEXListItemString("[]", "No Staff"));
			DataTable dt = CurrentAccess.buffer.bfEmployee.Data;
			// Each employee appears as "code - name" in buffer order, with the code as the value.
			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sEmployeeCode"] + "", dr["sEmployeeCode"] + " - " + dr["sEmployeeName"] + ""));
		}

		/// <summary>
		/// Loads employees without the "No Staff" entry.
		/// </summary>
		public static void loadCboEmployee(ccComboBox cbo) {
			try {
				loadCboEmployee(cbo, false);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}

		/// <summary>
		/// Column form that loads employees without the "No Staff" entry.
		/// </summary>
		public static void loadCboEmployee(ccComboBoxColumn cbo) {
			try {
				loadCboEmployee(cbo, false);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}

		/// <summary>
		/// Employee list for a plain combo, with the "No Staff" entry controlled by the caller.
		/// </summary>
		public static void loadCboEmployee(ccComboBox cbo, bool includeNoStaff) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListEmployee(cc, includeNoStaff);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}

		/// <summary>
		/// Employee list for a grid column, with the "No Staff" entry controlled by the caller.
		/// </summary>
		public static void loadCboEmployee(ccComboBoxColumn cbo, bool includeNoStaff) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListEmployee(cc, includeNoStaff);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}

		/// <summary>
		/// Adds the frmEmployeeReg menu, then loads employees without the "No Staff" entry.
		/// </summary>
		public static void loadCboEmployee(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmEmployeeReg");
				loadCboEmployee(cbo);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}

		/// <summary>
		/// Column counterpart of the form overload above, with the same menu tag and no "No Staff"
		/// entry.
		/// </summary>
		public static void loadCboEmployee(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmEmployeeReg");
				loadCboEmployee(cbo);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}
		//=====================            Envelope Code            =====================
		private static void loadListEnvelope(ComboCollection cc) {
			// Uses the integer-valued ComboCollection instead of the string one. The value is
			// iEnvelope_id converted with JALRABEXConvert.ToInt32, and the text is the envelope
			// code.
			DataTable dt = CurrentAccess.buffer.bfEnvelope.Data;
			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItem(JALRABEXConvert.ToInt32(dr["iEnvelope_id"]), dr["sEnvelopeCode"] + ""));
		}

		/// <summary>
		/// Fills a plain combo with envelope entries whose values are integer ids rather than
		/// strings.
		/// </summary>
		public static void loadCboEnvelope(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollection cc = new ComboCollection();
				loadListEnvelope(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboEmployee()");
			}
		}
		//=====================            Item Code            =====================
		public static void loadCboItem(ccComboBox cbo) {
			try {
				DataTable dt = CurrentAccess.buffer.bfItem.Data;
				cbo.Items.Clear();
				// A "-" entry with an empty value is added straight to the combo as the first
				// item. Because it bypasses a ComboCollectionString, it plays no part in the width
				// calculation.
				cbo.Items.Add(new JALRABEXListItemString("", "-"));
				// When bAutoItemRefresh is set, getItemList is called before the cached lists are
				// read, so any rebuild it performs shows up in this load. Moving it after the
				// AddRange would leave the combo with the older list.
				if (CurrentAccess.bAutoItemRefresh) JALRABEXPublicList.getItemList(CurrentAccess.sCompanyCode);
				// This overload always uses the code-ordered cache and ignores eItemSort. It also
				// adds no context menu.
				cbo.Items.AddRange(CurrentAccess.ccItemListCode.items.ToArray());
				cbo.resizeDropDownWidth(CurrentAccess.ccItemListCode.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItem()");
			}
		}

		public static void loadCboItem(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				DataTable dt = CurrentAccess.buffer.bfItem.Data;
				// Passes "Item" as the sort tag, so the menu gets a Sort entry alongside Refresh
				// and Open.
				addContextMenu(fBase, cbo, "frmItemReg", "Item");
				cbo.Items.Clear();
				if (CurrentAccess.bAutoItemRefresh) JALRABEXPublicList.getItemList(CurrentAccess.sCompanyCode);
				// Chooses between the two shared caches according to eItemSort. The width is taken
				// from the chosen cache's own longest string, so it matches the items shown.
				if (CurrentAccess.eItemSort == JALRABEXCombobox.ComboSortTypeEnum.Name) {
					cbo.Items.AddRange(CurrentAccess.ccItemListName.items.ToArray());
					cbo.resizeDropDownWidth(CurrentAccess.ccItemListName.sLongestString);
				}
				else {
					cbo.Items.AddRange(CurrentAccess.ccItemListCode.items.ToArray());
					cbo.resizeDropDownWidth(CurrentAccess.ccItemListCode.sLongestString);
				}
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItem()");
			}
		}

		/// <summary>
		/// Column loader for items. It assigns ListItemString from the shared cache instead of
		/// adding to Items, and adds the Sort entry itself.
		/// </summary>
		public static void loadCboItem(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				DataTable dt = CurrentAccess.buffer.bfItem.Data;
				addContextMenu(fBase, cbo, "frmItemReg");
				cbo.Items.Clear();
				if (CurrentAccess.bAutoItemRefresh) JALRABEXPublicList.getItemList(CurrentAccess.sCompanyCode);
				// This must come after addContextMenu, because the column overload of that method
				// starts with ClearContextMenuStrip and would remove a Sort entry added earlier.
				cbo.AddContextMenuStrip("Sort", "Item", fBase.ehSort);
				if (CurrentAccess.eItemSort == JALRABEXCombobox.ComboSortTypeEnum.Name) {
					cbo.ListItemString = CurrentAccess.ccItemListName.items.ToArray();
					cbo.resizeDropDownWidth(CurrentAccess.ccItemListName.sLongestString);
				}
				else {
					cbo.ListItemString = CurrentAccess.ccItemListCode.items.ToArray();
					cbo.resizeDropDownWidth(CurrentAccess.ccItemListCode.sLongestString);
				}
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItem()");
			}
		}

		/// <summary>
		/// Column item loader without a context menu. It uses the same cache choice and refresh
		/// step as the form overload.
		/// </summary>
		public static void loadCboItem(ccComboBoxColumn cbo) {
			try {
				DataTable dt = CurrentAccess.buffer.bfItem.Data;
				cbo.Items.Clear();
				if (CurrentAccess.bAutoItemRefresh) JALRABEXPublicList.getItemList(CurrentAccess.sCompanyCode);
				if (CurrentAccess.eItemSort == JALRABEXCombobox.ComboSortTypeEnum.Name) {
					cbo.ListItemString = CurrentAccess.ccItemListName.items.ToArray();
					cbo.resizeDropDownWidth(CurrentAccess.ccItemListName.sLongestString);
				}
				else {
					cbo.ListItemString = CurrentAccess.ccItemListCode.items.ToArray();
					cbo.resizeDropDownWidth(CurrentAccess.ccItemListCode.sLongestString);
				}
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItem()");
			}
		}

		private static void LoadListItemInventory(ComboCollectionString cc) {
			// Joins items to their company detail and item group, keeping only items of the
			// current company whose group has isItemGroupInventory = 1. An item with no matching
			// detail or group row is excluded by the inner joins.
			string sSQL = "SELECT jalrabexItem.* FROM jalrabexItem ";
			sSQL += "INNER JOIN jalrabexItemDtl ON jalrabexItem.sItemCode = jalrabexItemDtl.sItemCode ";
			sSQL += "INNER JOIN jalrabexItemGroup ON jalrabexItemDtl.sItemGroupCode = jalrabexItemGroup.sItemGroupCode ";
			sSQL += "WHERE jalrabexItemDtl.sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND jalrabexItemGroup.isItemGroupInventory = 1 ";
			// The SQL ordering and the text layout both follow eItemSort: name sort gives
			// "description - code" in description order, and code sort gives "code - description"
			// in code order.
			if (CurrentAccess.eItemSort == JALRABEXCombobox.ComboSortTypeEnum.Name) sSQL += "ORDER BY jalrabexItem.sItemDescription ";
			else sSQL += "ORDER BY jalrabexItem.sItemCode ";
			// The query is run through getDataSet, and only its first table is read.
			DataSet ds = JALRABEXUtility.getDataSet(sSQL, false);
			foreach (DataRow dr in ds.Tables[0].Rows) {
				if (CurrentAccess.eItemSort == JALRABEXCombobox.ComboSortTypeEnum.Name) cc.addItem(new JALRABEXListItemString(dr["sItemCode"] + "", dr["sItemDescription"] + " - " + dr["sItemCode"]));
				else cc.addItem(new JALRABEXListItemString(dr["sItemCode"] + "", dr["sItemCode"] + " - " + dr["sItemDescription"]));
			}
		}

		/// <summary>
		/// Inventory-only item list with Refresh, Open and an "Item" Sort entry in its menu.
		/// </summary>
		public static void loadCboItemInventory(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmItemReg", "Item");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				LoadListItemInventory(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemInventory()");
			}
		}

		/// <summary>
		/// Column form of the inventory item list with the same menu tags, made editable after
		/// loading.
		/// </summary>
		public static void loadCboItemInventory(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmItemReg", "Item");
				ComboCollectionString cc = new ComboCollectionString();
				LoadListItemInventory(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemInventory()");
			}
		}

		/// <summary>
		/// Lists buffered item groups as "code - description" in stored order, without a menu.
		/// </summary>
		public static void loadCboItemGroup(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfItemGroup.Data;
				foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sItemGroupCode"] + "", dr["sItemGroupCode"] + " - " + dr["sItemGroupDescription"] + ""));
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemGroup()");
			}
		}

		/// <summary>
		/// Item group list with the frmItemGroupReg menu. The loop is the same as the plain
		/// overload above.
		/// </summary>
		public static void loadCboItemGroup(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmItemGroupReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfItemGroup.Data;
				foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sItemGroupCode"] + "", dr["sItemGroupCode"] + " - " + dr["sItemGroupDescription"] + ""));
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemGroup()");
			}
		}
		//=====================            ItemCat1 Code            =====================
		private static void loadListItemCat1(ComboCollectionString cc, bool? bCtrl) {
			DataTable dt = CurrentAccess.buffer.bfItemCategory1.Data;
			// A null bCtrl lists every level-1 category. true keeps rows with isItemCatControl = 1
			// and false keeps rows with 0.
			if (bCtrl != null) {
				DataRow[] rows;
				if (bCtrl == true) rows = dt.Select("isItemCatControl = 1");
				else rows = dt.Select("isItemCatControl = 0");
				foreach (DataRow dr in rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"]+ "", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"]));
			}
			else foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"] + "", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"]));
		}

		/// <summary>
		/// Loads all level-1 categories by passing null for bCtrl.
		/// </summary>
		public static void loadCboItemCat1(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListItemCat1(cc, null);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat1()");
			}
		}

		/// <summary>
		/// Adds the frmItemCat1Reg menu and loads every level-1 category through the plain
		/// overload.
		/// </summary>
		public static void loadCboItemCat1(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmItemCat1Reg");
				loadCboItemCat1(cbo);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat1()");
			}
		}

		/// <summary>
		/// Level-1 categories limited by their control flag, with the frmItemCat1Reg menu.
		/// </summary>
		public static void loadCboItemCat1(JALRABEXFormBase fBase, ccComboBox cbo, bool bCtrl) {
			try {
				addContextMenu(fBase, cbo, "frmItemCat1Reg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListItemCat1(cc, bCtrl);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat1()");
			}
		}
		//=====================            ItemCat2 Code            =====================
		private static void loadListItemCat2(ComboCollectionString cc, bool? bCtrl, string sCat) {
			DataTable dt = CurrentAccess.buffer.bfItemCategory2.Data;
			DataRow[] rows;
			// When bCtrl is given, only the control flag filters the level-2 rows and sCat is
			// ignored.
			if (bCtrl != null) {
				if (bCtrl == true) rows = dt.Select("isItemCatControl = 1");
				else rows = dt.Select("isItemCatControl = 0");
			}
			else {
				// Otherwise the parent decides. If sCat is a controlling level-1 category, only
				// its children are listed; if not, only level-2 rows with no parent. For example,
				// if A is controlling, sCat A lists the children whose sItemCatParent is 'A'.
				if (JALRABEXUtility.isItemCategory1Ctrl(sCat)) rows = dt.Select("sItemCatParent = '" + sqlText(sCat) + "'");
				else rows = dt.Select("sItemCatParent IS NULL");
			}
			foreach (DataRow dr in rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"] + "", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"]));
		}

		/// <summary>
		/// Level-2 list for parent category sCat, with the frmItemCat2Reg menu.
		/// </summary>
		public static void loadCboItemCat2(JALRABEXFormBase fBase, ccComboBox cbo, string sCat) {
			try {
				addContextMenu(fBase, cbo, "frmItemCat2Reg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListItemCat2(cc, null, sCat);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat2()");
			}
		}

		/// <summary>
		/// Level-2 list for parent category sCat, without a context menu.
		/// </summary>
		public static void loadCboItemCat2(ccComboBox cbo, string sCat) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListItemCat2(cc, null, sCat);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat2()");
			}
		}

		/// <summary>
		/// Level-2 list filtered by control flag. An empty sCat is passed because the bCtrl branch
		/// never reads it.
		/// </summary>
		public static void loadCboItemCat2(JALRABEXFormBase fBase, ccComboBox cbo, bool bCtrl) {
			try {
				addContextMenu(fBase, cbo, "frmItemCat2Reg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListItemCat2(cc, bCtrl, "");
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat2()");
			}
		}
		//=====================            ItemCat3 Code            =====================
		public static void loadCboItemCat3(JALRABEXFormBase fBase, ccComboBox cbo, string sCat) {
			try {
				addContextMenu(fBase, cbo, "frmItemCat3Reg");
				cbo.Items.Clear();
				// Adds items directly and measures the widths itself rather than relying on
				// ComboCollectionString and resizeDropDownWidth.
				int iWidth = 0;
				Font stringFont = cbo.Font;
				Graphics g = cbo.CreateGraphics();
				DataTable dt = CurrentAccess.buffer.bfItemCategory3.Data;
				DataRow[] rows;
				// Uses the same parent rule as level 2, one level down. A controlling level-2 sCat
				// lists its children, and otherwise the rows without a parent are listed.
				if (JALRABEXUtility.isItemCategory2Ctrl(sCat)) rows = dt.Select("sItemCatParent = '" + sqlText(sCat) + "'");
				else rows = dt.Select("sItemCatParent IS NULL");
				foreach (DataRow dr in rows) {
					string s = dr["sItemCatCode"] + " - " + dr["sItemCatDescription"];
					cbo.Items.Add(new JALRABEXListItemString(dr["sItemCatCode"] + "", s));
					// Each text is measured in the combo's font and padded by 20 pixels, keeping
					// the largest value. With a widest text of 130 pixels, iWidth becomes 150.
					int i = (int)g.MeasureString(s, stringFont).Width;
					if (iWidth < i + 20) iWidth = i + 20;
				}
				// The drop-down is widened only when the padded width exceeds the combo. A combo
				// 120 pixels wide gets DropDownWidth 150, while one 200 pixels wide is left
				// unchanged.
				if (iWidth > cbo.Width) cbo.DropDownWidth = iWidth;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat3()");
			}
		}

		/// <summary>
		/// Same as the form overload of loadCboItemCat3 but without the frmItemCat3Reg menu.
		/// </summary>
		public static void loadCboItemCat3(ccComboBox cbo, string sCat) {
			try {
				cbo.Items.Clear();
				int iWidth = 0;
				Font stringFont = cbo.Font;
				Graphics g = cbo.CreateGraphics();
				DataTable dt = CurrentAccess.buffer.bfItemCategory3.Data;
				DataRow[] rows;
				if (JALRABEXUtility.isItemCategory2Ctrl(sCat)) rows = dt.Select("sItemCatParent = '" + sqlText(sCat) + "'");
				else rows = dt.Select("sItemCatParent IS NULL");
				foreach (DataRow dr in rows) {
					string s = dr["sItemCatCode"] + " - " + dr["sItemCatDescription"];
					cbo.Items.Add(new JALRABEXListItemString(dr["sItemCatCode"] + "", s));
					int i = (int)g.MeasureString(s, stringFont).Width;
					if (iWidth < i + 20) iWidth = i + 20;
				}
				if (iWidth > cbo.Width) cbo.DropDownWidth = iWidth;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboItemCat3()");
			}
		}
		//=====================            Job Code            =====================
		private static void loadListJob(ComboCollectionString cc, bool showComplete) {
			// Lists every buffered job as "code - description" in stored order, with the job code
			// as the value.
			DataTable dt = CurrentAccess.buffer.bfJob.Data;
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sJobCode"] + "", dr["sJobCode"] + " - " + dr["sJobDescription"]));
			}
		}
		
		/// <summary>
		/// Plain combo job list.
		/// </summary>
		public static void loadCboJob(ccComboBox cbo, bool showComplete) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListJob(cc, showComplete);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		/// <summary>
		/// This ccComboBox overload passes true, while the column overload without the flag passes
		/// false.
		/// </summary>
		public static void loadCboJob(ccComboBox cbo) {
			try {
				loadCboJob(cbo, true);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		/// <summary>
		/// The flag is derived from the form: it is true whenever the form is not in its adding
		/// state. The same value is passed to both the menu and the loader.
		/// </summary>
		public static void loadCboJob(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmJobReg", !fBase.isFormAddingState());
				loadCboJob(cbo, !fBase.isFormAddingState());
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		/// <summary>
		/// Job list and menu with the flag supplied by the caller.
		/// </summary>
		public static void loadCboJob(JALRABEXFormBase fBase, ccComboBox cbo, bool showComplete) {
			try {
				addContextMenu(fBase, cbo, "frmJobReg", showComplete);
				loadCboJob(cbo, showComplete);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		/// <summary>
		/// Column job list, made editable after the items are added.
		/// </summary>
		public static void loadCboJob(ccComboBoxColumn cbo, bool showComplete) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListJob(cc, showComplete);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		/// <summary>
		/// Column counterpart of the form-state overload, which passes true unless the form is
		/// adding.
		/// </summary>
		public static void loadCboJob(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmJobReg", !fBase.isFormAddingState());
				loadCboJob(cbo, !fBase.isFormAddingState());
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		public static void loadCboJob(JALRABEXFormBase fBase, ccComboBoxColumn cbo, bool showComplete) {
			try {
				addContextMenu(fBase, cbo, "frmJobReg", showComplete);
				loadCboJob(cbo, showComplete);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}

		/// <summary>
		/// Unlike the ccComboBox overload without a flag, this column version passes false.
		/// </summary>
		public static void loadCboJob(ccComboBoxColumn cbo) {
			try {
				loadCboJob(cbo, false);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboJob()");
			}
		}
		//=====================            Mode Code            =====================
		private static void loadListMode(ComboCollectionString cc, string sType) {
			DataView dv = new DataView(CurrentAccess.buffer.bfMode.Data);
			// "P" and "C" filter on sModeType. "Chq" keeps P-type modes flagged isModeCheque = 1,
			// and any other sType lists every mode.
			if (sType == "P") dv.RowFilter = "sModeType = 'P'";
			else if (sType == "C") dv.RowFilter = "sModeType = 'C'";
			else if (sType == "Chq") dv.RowFilter = "sModeType = 'P' AND isModeCheque = 1";
			dv.Sort = "sModeCode";
			DataTable dt = dv.ToTable();
			
			foreach (DataRow dr in dt.Rows) {
				// The value is the mode code, but the text is the description alone. Rows are
				// sorted by code, not by the text shown.
				cc.addItem(new JALRABEXListItemString(dr["sModeCode"] + "", dr["sModeDescription"] + ""));
			}
		}

		/// <summary>
		/// Mode list of the given type for a plain combo.
		/// </summary>
		public static void loadCboMode(ccComboBox cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListMode(cc, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboMode()");
			}
		}

		/// <summary>
		/// Mode list of the given type for a grid column.
		/// </summary>
		public static void loadCboMode(ccComboBoxColumn cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListMode(cc, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboMode()");
			}
		}

		/// <summary>
		/// Adds the frmModeReg menu, then delegates to the plain loader.
		/// </summary>
		public static void loadCboMode(JALRABEXFormBase fBase, ccComboBox cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmModeReg");
				loadCboMode(cbo, sType);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboMode()");
			}
		}
		//=====================            Tax Code            =====================
		private static void loadListTax(ComboCollectionString cc, string sType) {
			string sWhere = "";
			if (sType == "Output") sWhere = "sTaxType = 'O'";
			else if (sType == "Input") sWhere = "sTaxType = 'I'";
			else if (sType == "Exempt") sWhere = "sTaxType = 'O' AND sTaxSetting LIKE '*\"totExemptSupply\":true*'";
			else sWhere = "sTaxType IS NOT NULL";

			DataRow[] rows = CurrentAccess.buffer.bfTax.Data.Select(sWhere);
			foreach (DataRow dr in rows)
				cc.addItem(new JALRABEXListItemString(dr["sActualCode"] + "", dr["sTaxCode"] + " - " + dr["sTaxDescription"]));
		}
		
		/// <summary>
		/// Tax list of the given type, without a menu.
		/// </summary>
		public static void loadCboTax(ccComboBox cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListTax(cc, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTax()");
			}
		}

		/// <summary>
		/// Adds the frmTaxReg menu, then loads through the plain overload.
		/// </summary>
		public static void loadCboTax(JALRABEXFormBase fBase, ccComboBox cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmTaxReg");
				loadCboTax(cbo, sType);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTax()");
			}
		}

		/// <summary>
		/// Column tax list with a rebuilt frmTaxReg menu, made editable at the end.
		/// </summary>
		public static void loadCboTax(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sType) {
			try {
				addContextMenu(fBase, cbo, "frmTaxReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListTax(cc, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTax()");
			}
		}

		/// <summary>
		/// Column tax list without a menu, made editable at the end.
		/// </summary>
		public static void loadCboTax(ccComboBoxColumn cbo, string sType) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListTax(cc, sType);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTax()");
			}
		}
		//=====================            Warehouse Code            =====================
		private static void loadListWarehouse(ComboCollectionString cc) {
			DataTable dt = CurrentAccess.buffer.bfWarehouse.Data;
			// Lists buffered warehouses as "code - description" in stored order.
			foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sWarehouseCode"]+ "", dr["sWarehouseCode"] + " - " + dr["sWarehouseDescription"]));
		}
		
		/// <summary>
		/// Plain warehouse list, without a menu.
		/// </summary>
		public static void loadCboWarehouse(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListWarehouse(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboWarehouse()");
			}
		}

		/// <summary>
		/// Adds the frmWarehouseReg menu and delegates to the plain loader.
		/// </summary>
		public static void loadCboWarehouse(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmWarehouseReg");
				loadCboWarehouse(cbo);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboWarehouse()");
			}
		}

		/// <summary>
		/// Column warehouse list. Here the items are cleared before the menu is rebuilt.
		/// </summary>
		public static void loadCboWarehouse(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				cbo.Items.Clear();
				addContextMenu(fBase, cbo, "frmWarehouseReg");
				ComboCollectionString cc = new ComboCollectionString();
				loadListWarehouse(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboWarehouse()");
			}
		}

		/// <summary>
		/// Column warehouse list without a menu, made editable at the end.
		/// </summary>
		public static void loadCboWarehouse(ccComboBoxColumn cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListWarehouse(cc);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboWarehouse()");
			}
		}
		//=====================            Warehouse Location Code            =====================
		private static void loadListWarehouseLocation(ComboCollectionString cc, string sWarehouse) {
			try {
				// Selects the buffered locations of one warehouse by its escaped code. Any
				// exception is swallowed, so the caller gets whatever entries were added before
				// the failure, which may be none.
				DataRow[] rows = CurrentAccess.buffer.bfLocation.Data.Select("sWarehouseCode = '" + sqlText(sWarehouse) + "'");
				foreach (DataRow dr in rows) cc.addItem(new JALRABEXListItemString(dr["sLocationCode"] + "", dr["sLocationCode"] + " - " + dr["sLocationDescription"]));
			} catch { }
		}
		
		/// <summary>
		/// Location list for warehouse sWarehouse in a plain combo.
		/// </summary>
		public static void loadCboWarehouseLocation(ccComboBox cbo, string sWarehouse) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListWarehouseLocation(cc, sWarehouse);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboLocation()");
			}
		}

		/// <summary>
		/// Location list whose menu points at the warehouse register, frmWarehouseReg.
		/// </summary>
		public static void loadCboWarehouseLocation(JALRABEXFormBase fBase, ccComboBox cbo, string sWarehouse) {
			try {
				addContextMenu(fBase, cbo, "frmWarehouseReg");
				loadCboWarehouseLocation(cbo, sWarehouse);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboLocation()");
			}
		}

		/// <summary>
		/// Column location list with the warehouse register menu, made editable at the end.
		/// </summary>
		public static void loadCboWarehouseLocation(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sWarehouse) {
			try {
				addContextMenu(fBase, cbo, "frmWarehouseReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListWarehouseLocation(cc, sWarehouse);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboLocation()");
			}
		}

		/// <summary>
		/// Column location list without a menu, made editable at the end.
		/// </summary>
		public static void loadCboWarehouseLocation(ccComboBoxColumn cbo, string sWarehouse) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				loadListWarehouseLocation(cc, sWarehouse);
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.ReadOnly = false;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboLocation()");
			}
		}
		//=====================            Others            =====================
		public static void loadCboCampaignType(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmCampaignType");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// Campaign types for the current company, queried in name order. The N prefix
				// makes the company literal a Unicode string, and the type name is both value and
				// text.
				string sSQL = "SELECT sCampaignType FROM [jalrabexCampaignType] WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sCampaignType";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sCampaignType"] + "", dr["sCampaignType"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCampaignType()");
			}
		}

		public static void loadCboLeadsStatus(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmLeadsStatus");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// Statuses are ordered first by iLeadsOrder and only then by name, so the stored
				// order number sets the sequence.
				string sSQL = "SELECT sLeadsStatus FROM [jalrabexLeadsstatus] WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER BY iLeadsOrder, sLeadsStatus";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sLeadsStatus"] + "", dr["sLeadsStatus"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCampaign()");
			}
		}

		public static void loadCboCampaign(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmCampaign");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// The value is the campaign code and the text is the campaign name, ordered by
				// name.
				string sSQL = "SELECT sCampaignCode, sCampaignName FROM [jalrabexCampaign] WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sCampaignName";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sCampaignCode"] + "", dr["sCampaignName"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboCampaign()");
			}
		}

		public static void loadCboNoteType(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmNoteType");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// Note types for the current company, used as both value and text in a grid
				// column.
				string sSQL = "SELECT sNoteType FROM [jalrabexNoteType] WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sNoteType";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sNoteType"] + "", dr["sNoteType"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboNoteType()");
			}
		}

		public static void loadCboTaskStatus(JALRABEXFormBase fBase, ccComboBoxColumn cbo) {
			try {
				addContextMenu(fBase, cbo, "frmTaskStatus");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// An "-----NA-----" entry with an empty value is collected before the query runs,
				// so it is always first and is counted in the width calculation.
				cc.addItem(new JALRABEXListItemString("", "-----NA-----"));
				string sSQL = "SELECT sTaskStatus FROM [jalrabexTaskStatus] WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sTaskStatus";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sTaskStatus"] + "", dr["sTaskStatus"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTaskStatus()");
			}
		}

		/// <summary>
		/// Plain combo task statuses, with the same "-----NA-----" first entry as the column
		/// overload.
		/// </summary>
		public static void loadCboTaskStatus(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				cc.addItem(new JALRABEXListItemString("", "-----NA-----"));
				string sSQL = "SELECT sTaskStatus FROM [jalrabexTaskStatus] WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER BY sTaskStatus";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sTaskStatus"] + "", dr["sTaskStatus"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTaskStatus()");
			}
		}

		public static void loadCboQuotation(ccComboBox cbo, string sBPCode) {
			try {
				cbo.Items.Clear();
				// Lists the quotation numbers of one partner in the current company, in number
				// order. A partner with none leaves the combo empty.
				string sSQL = "SELECT sQONum FROM jalrabexQO WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = N'" + sqlText(sBPCode) + "' ORDER BY sQONum";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				ComboCollectionString cc = new ComboCollectionString();
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sQONum"] + "", dr["sQONum"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboQuotation()");
			}
		}

		public static void loadCboInvoice(ccComboBox cbo, string sBPCode) {
			try {
				cbo.Items.Clear();
				// Lists the invoice numbers of one partner in the current company, in number
				// order.
				string sSQL = "SELECT sIVNum FROM jalrabexIV WHERE sCompanyCode = N'" + sqlText(CurrentAccess.sCompanyCode) + "' AND sBPCode = N'" + sqlText(sBPCode) + "' ORDER BY sIVNum";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				ComboCollectionString cc = new ComboCollectionString();
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sIVNum"] + "", dr["sIVNum"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboInvoice()");
			}
		}

		public static void loadCboBudget(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// Uses the BudgetGrp data object. Setting sCompanyCode together with the
				// sCompanyCode WhereFilter restricts Open to the current company, and the custom
				// ORDER BY sorts by budget code.
				BudgetGrp bGrp = new BudgetGrp(CurrentAccess.cnPublic);
				bGrp.sCompanyCode = CurrentAccess.sCompanyCode;
				bGrp.WhereFilter = BudgetGrp.WhereFilters.sCompanyCode;
				bGrp.OrderByFilter = BudgetGrp.OrderByFilters.ISCDOrderByCustom;
				bGrp.VALNOLIAOrderByCustom = " sBudgetCode ";

				bGrp.Open(false);
				// Read advances one row at a time. Each row becomes "code - description", with the
				// budget code as the value.
				while (bGrp.Read()) {
					cc.addItem(new JALRABEXListItemString(bGrp.sBudgetCode, bGrp.sBudgetCode + " - " + bGrp.sBudgetDescription));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBudget()");
			}
		}

		public static void loadCboMLChart(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				MLChart ml = new MLChart(CurrentAccess.cnPublic);
				ml.OrderByFilter = MLChart.OrderByFilters.sMLChartCode;
				ml.Open(false);
				// "Not Applicable" with an empty value is added straight to the combo before the
				// other rows are read. It is therefore first and is not counted when sizing the
				// drop-down.
				cbo.Items.Add(new JALRABEXListItemString("", "Not Applicable"));
				while (ml.Read()) {
					cc.addItem(new JALRABEXListItemString(ml.sMLChartCode, ml.sMLChartCode + " - " + ml.sMLChartDescription));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboUnrealise()");
			}
		}

		public static void loadCboChequeType(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// Builds one entry per distinct currency and bank pair among charts in categories
				// 90 and 91. The value and the text are both "currency-bank", the same key format
				// loadListChequeLayout filters on.
				string sSQL = "SELECT sCurrencyCode, sChartBank FROM jalrabexChart WHERE sCategoryCode IN ('90', '91') GROUP BY sCurrencyCode, sChartBank ORDER BY sCurrencyCode, sChartBank";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sCurrencyCode"] + "-" + dr["sChartBank"], dr["sCurrencyCode"] + "-" + dr["sChartBank"]));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboChequeType()");
			}
		}

		public static bool loadCboFormBaseReport(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				// Finds custom reports linked to this form by comparing upper-cased form names, so
				// the match ignores case.
				string sSQL = "SELECT R.sReportCode, R.sReportName FROM jalrabexCustomReport R INNER JOIN jalrabexCustomReportMenu M ON R.sReportCode = M.sReportCode WHERE UPPER(sFormName) = '" + sqlText(fBase.Name.ToUpper()) + "' ORDER BY R.sReportName";
				DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
				// With no linked reports, the combo is hidden and false is returned before any
				// item is added.
				if (dt.Rows.Count == 0) {
					cbo.Visible = false;
					return false;
				}
				// A placeholder with an empty value is collected first, and SelectedIndex 0 below
				// selects it. A freshly loaded combo therefore shows the prompt rather than a
				// report.
				cc.addItem(new JALRABEXListItemString("", "[Select your report here]"));
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sReportCode"] + "", dr["sReportName"] + " - " + dr["sReportCode"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
				cbo.SelectedIndex = 0;
				return true;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboFormBaseReport()");
			}
			// Reached only after an exception has been reported, so a failure also yields false.
			return false;
		}

		//=====================            Terms Code            =====================
		public static void loadCboTerms(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmTermsReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfTerms.Data;
				foreach (DataRow dr in dt.Rows) {
					// The value is the full terms text and the text shown is only the header, so
					// selecting a header yields the whole text.
					cc.addItem(new JALRABEXListItemString(dr["sTermsText"] + "", dr["sTermsHeader"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTerms()");
			}
		}

		public static void loadCboTerms(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfTerms.Data;
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sTermsText"] + "", dr["sTermsHeader"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboTerms()");
			}
		}
		//=====================            PayTerm Code            =====================
		public static void loadCboPayTerm(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmPayTermReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfPayTerm.Data;
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sPayCode"] + "", dr["sPayCode"] + " - " + dr["sPayName"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboPayTerm()");
			}
		}

		/// <summary>
		/// Payment terms without a menu, using the same item layout.
		/// </summary>
		public static void loadCboPayTerm(ccComboBox cbo) {
			try {
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				DataTable dt = CurrentAccess.buffer.bfPayTerm.Data;
				foreach (DataRow dr in dt.Rows) {
					cc.addItem(new JALRABEXListItemString(dr["sPayCode"] + "", dr["sPayCode"] + " - " + dr["sPayName"] + ""));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboPayTerm()");
			}
		}

		/// <summary>
		/// Same budget query as the plain overload, with the frmBudgetGrpReg menu attached first.
		/// </summary>
		public static void loadCboBudget(JALRABEXFormBase fBase, ccComboBox cbo) {
			try {
				addContextMenu(fBase, cbo, "frmBudgetGrpReg");
				cbo.Items.Clear();
				ComboCollectionString cc = new ComboCollectionString();
				BudgetGrp bGrp = new BudgetGrp(CurrentAccess.cnPublic);
				bGrp.sCompanyCode = CurrentAccess.sCompanyCode;
				bGrp.WhereFilter = BudgetGrp.WhereFilters.sCompanyCode;
				bGrp.OrderByFilter = BudgetGrp.OrderByFilters.ISCDOrderByCustom;
				bGrp.VALNOLIAOrderByCustom = " sBudgetCode ";

				bGrp.Open(false);
				while (bGrp.Read()) {
					cc.addItem(new JALRABEXListItemString(bGrp.sBudgetCode, bGrp.sBudgetCode + " - " + bGrp.sBudgetDescription));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboBudget()");
			}
		}

		public static string getCboWHLocText(string sWarehouse, string sLocation) {
			// An empty warehouse returns "" without searching.
			if (sWarehouse == "") return "";
			try {
				// If no location matches, row[0] throws and the catch falls through to return "".
				// A match for warehouse W1 and location L1 described as Shelf returns "L1 -
				// Shelf".
				DataRow[] row = CurrentAccess.buffer.bfLocation.Data.Select("sWarehouseCode = '" + sqlText(sWarehouse) + "' AND sLocationCode = '" + sqlText(sLocation) + "'");
				return row[0]["sLocationCode"] + " - " + row[0]["sLocationDescription"];
			} catch { }
			return "";
		}

		public static void loadCboPayee(JALRABEXFormBase fBase, ccTextBox txt) {
			try {
				// The text-box menu overload returns early when a menu already exists, so repeated
				// loads keep the first Refresh entry.
				addContextMenu(fBase, txt, "Payee");
				txt.AutoCompleteCustomSource.Clear();
				// Merges partner names for the current company with employee, RP and PC names.
				// UNION removes duplicate names across all four sources, and the employee part has
				// no company condition.
				string sSQL = "SELECT sBPName AS sName FROM jalrabexBP LEFT OUTER JOIN jalrabexBPInfo ON jalrabexBP.sBPCode = jalrabexBPInfo.sBPCode WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
				sSQL += Environment.NewLine + "UNION SELECT sEmployeeName as sName FROM jalrabexEmployee WHERE sEmployeeName <> ''";
				sSQL += Environment.NewLine + "UNION SELECT sRPName as sName FROM jalrabexRP WHERE sRPName <> '' AND sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
				sSQL += Environment.NewLine + "UNION SELECT sPCName as sName FROM jalrabexPC WHERE sPCName <> '' AND sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "'";
				DataTable dt = JALRABEXUtility.getDataSet(sSQL, false).Tables[0];
				AutoCompleteStringCollection acsc = new AutoCompleteStringCollection();
				foreach (DataRow dr in dt.Rows) acsc.Add(dr["sName"].ToString());
				// A new collection replaces the custom source after the Clear above, so the text
				// box offers exactly the names from this query.
				txt.AutoCompleteCustomSource = acsc;
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboPayee()");
			}
		}

		public static void loadCTDocument(ccComboBox cbo) {
			// When called from a non-UI thread, the method re-runs itself on the control's thread
			// through a blocking Invoke and then returns. The body below therefore only ever runs
			// on the UI thread.
			if (cbo.InvokeRequired) {
				cbo.Invoke(new Action<ccComboBox>(loadCTDocument), cbo);
				return;
			}
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			// Lists each document number in the current company's GL once, in order. This method
			// has no try/catch, so query errors reach the caller.
			DataTable dt = JALRABEXUtility.getDataTable("SELECT DISTINCT sDocuNum FROM jalrabexGL WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER By sDocuNum", false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sDocuNum"]+"", dr["sDocuNum"]+""));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		public static void loadCTRemark(ccComboBox cbo) {
			if (cbo.InvokeRequired) {
				cbo.Invoke(new Action<ccComboBox>(loadCTRemark), cbo);
				return;
			}
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			// Distinct partner names for the current company, with each name as both value and
			// text. It uses the same thread hand-off as loadCTDocument.
			DataTable dt = JALRABEXUtility.getDataTable("SELECT DISTINCT jalrabexBP.sBPName FROM jalrabexBP LEFT OUTER JOIN jalrabexBPInfo ON jalrabexBP.sBPCode = jalrabexBPInfo.sBPCode WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' ORDER By jalrabexBP.sBPName", false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sBPName"]+"", dr["sBPName"]+""));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}
		
		public static void loadCTItem(ccComboBox cbo) {
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			// Grouping by item code and description lists each item found in stock for the company
			// once. Items missing from the item table show "code - " because of the outer join.
			string sSQL = "SELECT jalrabexStock.sItemCode, jalrabexItem.sItemDescription FROM jalrabexStock";
			sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexItem ON jalrabexStock.sItemCode = jalrabexItem.sItemCode";
			sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' GROUP By jalrabexStock.sItemCode, jalrabexItem.sItemDescription ORDER By jalrabexStock.sItemCode";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sItemCode"] + "", dr["sItemCode"] + " - " + dr["sItemDescription"] + ""));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		public static void loadCTLot(ccComboBox cbo) {
			// Nothing is loaded now. The list is built on each drop-down, and every call
			// subscribes the handler once more.
			cbo.DropDown += new EventHandler(cboLot_DropDown);
		}

		private static void LotDropDownEvent(object sender, EventArgs e, string aItemString) {
			ccComboBox cbo = (ccComboBox)sender;
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			// aItemString is inserted into the IN clause verbatim, so it must already be a quoted,
			// comma-separated list such as 'A1', 'B2'. A null or empty string applies no item
			// filter.
			string sSQL = "SELECT DISTINCT sStockLot FROM jalrabexStock WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sStockLot IS NOT NULL";
			if (!string.IsNullOrEmpty(aItemString)) sSQL += Environment.NewLine + "AND sItemCode IN (" + aItemString + ")";
			sSQL += Environment.NewLine + "ORDER By sStockLot";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sStockLot"] + "", dr["sStockLot"] + ""));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		private static void cboLot_DropDown(object sender, EventArgs e) {
			ccComboBox cbo = (ccComboBox)sender;
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			string sSQL = "SELECT DISTINCT sStockLot FROM jalrabexStock WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sStockLot IS NOT NULL";
			// The combo must sit inside a ucComboTextbox, or the cast throws. The linked control's
			// text narrows the lots to item codes containing it, so "A1" matches A10 and XA1, and
			// empty text means no filter.
			string sTest = ((ucComboTextbox)cbo.Parent).ucParent.Txt;
			if (sTest != "") sSQL += Environment.NewLine + "AND sItemCode LIKE '%" + sqlText(sTest) + "%'";
			sSQL += Environment.NewLine + "ORDER By sStockLot";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sStockLot"] + "", dr["sStockLot"] + ""));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		public static void loadCTWarehouse(ccComboBox cbo) {
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			string sSQL = "SELECT jalrabexStock.sWarehouseCode, jalrabexWarehouse.sWarehouseDescription FROM jalrabexStock";
			sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexWarehouse ON jalrabexStock.sWarehouseCode = jalrabexWarehouse.sWarehouseCode";
			// Lists each warehouse holding stock for the company once, by code. Rows with a NULL
			// warehouse code are excluded.
			sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND jalrabexStock.sWarehouseCode IS NOT NULL GROUP By jalrabexStock.sWarehouseCode, jalrabexWarehouse.sWarehouseDescription ORDER By jalrabexStock.sWarehouseCode";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sWarehouseCode"] + "", dr["sWarehouseCode"] + " - " + dr["sWarehouseDescription"] + ""));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		public static void loadCTLocation(ccComboBox cbo) {
			// Defers loading to each drop-down, like loadCTLot.
			cbo.DropDown += new EventHandler(cboLocation_DropDown);
		}

		private static void cboLocation_DropDown(object sender, EventArgs e) {
			ccComboBox cbo = (ccComboBox)sender;
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			string sTest = ((ucComboTextbox)cbo.Parent).ucParent.Txt;
			string sSQL = "SELECT jalrabexStock.sStockLocation, jalrabexLocation.sLocationDescription FROM jalrabexStock";
			// The join matches on both warehouse and location code, so each description comes from
			// the location's own warehouse. Unmatched locations show "code - ".
			sSQL += Environment.NewLine + "LEFT OUTER JOIN jalrabexLocation ON jalrabexStock.sWarehouseCode = jalrabexLocation.sWarehouseCode AND jalrabexStock.sStockLocation = jalrabexLocation.sLocationCode";
			sSQL += Environment.NewLine + "WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND jalrabexStock.sStockLocation IS NOT NULL";
			// The parent text narrows the locations to warehouse codes containing it, as a partial
			// match.
			if (sTest != "") sSQL += Environment.NewLine + "AND jalrabexStock.sWarehouseCode LIKE '%" + sqlText(sTest) + "%'";
			sSQL += Environment.NewLine + "GROUP By jalrabexStock.sStockLocation, jalrabexLocation.sLocationDescription ORDER By jalrabexStock.sStockLocation";
			DataTable dt = JALRABEXUtility.getDataTable(sSQL, false);
			foreach (DataRow dr in dt.Rows) {
				cc.addItem(new JALRABEXListItemString(dr["sStockLocation"] + "", dr["sStockLocation"] + " - " + dr["sLocationDescription"]));
			}
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);

		}

		public static void loadCTCat2(ccComboBox cbo) {
			cbo.DropDown += new EventHandler(cboCat2_DropDown);
		}

		private static void cboCat2_DropDown(object sender, EventArgs e) {
			ccComboBox cbo = (ccComboBox)sender;
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			string sTest = ((ucComboTextbox)cbo.Parent).ucParent.Txt;
			DataTable dt = CurrentAccess.buffer.bfItemCategory2.Data;
			// If the parent text is a controlling level-1 category, only its children are shown.
			// Otherwise every level-2 row is listed, unlike loadListItemCat2, which then limits
			// the list to rows with no parent.
			if (JALRABEXUtility.isItemCategory1Ctrl(sTest)) {
				DataRow[] rows = dt.Select("sItemCatParent = '" + sqlText(sTest) + "'");
				foreach (DataRow dr in rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"]+"", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"] + ""));
			}
			else foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"] + "", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"] + ""));
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		/// <summary>
		/// Defers the level-3 list to each drop-down, keyed on the parent text.
		/// </summary>
		public static void loadCTCat3(ccComboBox cbo) {
			cbo.DropDown += new EventHandler(cboCat3_DropDown);
		}
		private static void cboCat3_DropDown(object sender, EventArgs e) {
			ccComboBox cbo = (ccComboBox)sender;
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			string sTest = ((ucComboTextbox)cbo.Parent).ucParent.Txt;
			DataTable dt = CurrentAccess.buffer.bfItemCategory3.Data;
			// Shows the children of a controlling level-2 category, or else every level-3 row.
			if (JALRABEXUtility.isItemCategory2Ctrl(sTest)) {
				DataRow[] rows = dt.Select("sItemCatParent = '" + sqlText(sTest) + "'");
				foreach (DataRow dr in rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"] + "", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"] + ""));
			}
			else foreach (DataRow dr in dt.Rows) cc.addItem(new JALRABEXListItemString(dr["sItemCatCode"] + "", dr["sItemCatCode"] + " - " + dr["sItemCatDescription"] + ""));
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}

		public static void loadCboQuotation(ccComboBox cbo) {
			try {
				ComboCollectionString cc = new ComboCollectionString();
				// Uses the QO data object: the company code and its WhereFilter limit Open to the
				// current company, and the custom ORDER BY sorts by quotation number.
				QO qo = new QO(CurrentAccess.cnPublic);
				qo.sCompanyCode = CurrentAccess.sCompanyCode;
				qo.WhereFilter = QO.WhereFilters.sCompanyCode;
				qo.VALNOLIAOrderByCustom = " sQONum ";
				qo.OrderByFilter = QO.OrderByFilters.ISCDOrderByCustom;

				qo.Open(false);
				while (qo.Read()) {
					cc.addItem(new JALRABEXListItemString(qo.sQONum, qo.sQONum));
				}
				if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
				cbo.resizeDropDownWidth(cc.sLongestString);
			} catch (Exception ex) {
				JALRABEXUtility.ShowMessage(ex.Message, "loadCboQuotation()");
			}
		}

		public static void loadCboDtlMultiply(ccComboBoxColumn cbo) {
			cbo.Items.Clear();
			// Fixed multipliers, one per power of ten from 0.00001 to 10000. Values are plain
			// numbers, and only the texts for 1000 and 10000 carry thousands separators.
			cbo.Items.Add(new JALRABEXListItemString("0.00001", "0.00001"));
			cbo.Items.Add(new JALRABEXListItemString("0.0001", "0.0001"));
			cbo.Items.Add(new JALRABEXListItemString("0.001", "0.001"));
			cbo.Items.Add(new JALRABEXListItemString("0.01", "0.01"));
			cbo.Items.Add(new JALRABEXListItemString("0.1", "0.1"));
			cbo.Items.Add(new JALRABEXListItemString("1", "1"));
			cbo.Items.Add(new JALRABEXListItemString("10", "10"));
			cbo.Items.Add(new JALRABEXListItemString("100", "100"));
			cbo.Items.Add(new JALRABEXListItemString("1000", "1,000"));
			cbo.Items.Add(new JALRABEXListItemString("10000", "10,000"));
		}

		public static void loadCboDtlPeriodStatus(ccComboBoxColumn cbo) {
			cbo.Items.Clear();
			// Fixed statuses, with the one-letter value O, F or C and a word as the text.
			cbo.Items.Add(new JALRABEXListItemString("O", "Open"));
			cbo.Items.Add(new JALRABEXListItemString("F", "Finalising"));
			cbo.Items.Add(new JALRABEXListItemString("C", "Close"));
		}

		public static void loadCboFont(ccComboBox cbo) {
			cbo.Items.Clear();
			ComboCollectionString cc = new ComboCollectionString();
			// One entry per installed font family, with the family name as both value and text.
			foreach (FontFamily fmj in FontFamily.Families) cc.addItem(new JALRABEXListItemString(fmj.Name, fmj.Name));
			if (cc.items.Count > 0) cbo.Items.AddRange(cc.items.ToArray());
			cbo.resizeDropDownWidth(cc.sLongestString);
		}
		//=====================			          Add Context Menu			            =====================
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBox cbo, string sTag) { addContextMenu(fBase, cbo, sTag, "", true); }

		/// <summary>
		/// Menu with a Sort entry whose tag is sSort, for example "Item" or "Chart".
		/// </summary>
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBox cbo, string sTag, string sSort) { addContextMenu(fBase, cbo, sTag, sSort, true); }

		/// <summary>
		/// Menu without a Sort entry, taking the showComplete flag from the job loaders.
		/// </summary>
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBox cbo, string sTag, bool showComplete) { addContextMenu(fBase, cbo, sTag, "", showComplete); }

		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBox cbo, string sTag, string sSort, bool showComplete) {
			// A new strip replaces any existing one, so reloading a combo never duplicates its
			// menu entries.
			cbo.ContextMenuStrip = new ContextMenuStrip();
			cbo.ContextMenuStrip.Items.Add("Refresh", null, fBase.ehRefresh);
			// Each entry's Tag carries the register form name so the shared form handler knows
			// which register to refresh or open.
			cbo.ContextMenuStrip.Items[cbo.ContextMenuStrip.Items.Count - 1].Tag = sTag;
			// Open is offered only when the user's rights allow access to the sTag form.
			if (cUserRights.isFormAllowAccess(sTag)) {
				cbo.ContextMenuStrip.Items.Add("Open", null, fBase.ehOpen);
				cbo.ContextMenuStrip.Items[cbo.ContextMenuStrip.Items.Count - 1].Tag = sTag;
			}
			// Sort is added only for a non-empty sort tag, which becomes that entry's Tag.
			if (sSort != "") {
				cbo.ContextMenuStrip.Items.Add("Sort", null, fBase.ehSort);
				cbo.ContextMenuStrip.Items[cbo.ContextMenuStrip.Items.Count - 1].Tag = sSort;
			}
			// Partner combos tagged frmBPReg also get a Print Envelope entry, which is given no
			// Tag.
			if (sTag == "frmBPReg") {
				cbo.ContextMenuStrip.Items.Add("Print Envelope", null, fBase.ehEnvelope);
			}
		}

		/// <summary>
		/// Column menu with Refresh and, when rights allow, Open.
		/// </summary>
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sTag) { addContextMenu(fBase, cbo, sTag, "", true); }

		/// <summary>
		/// Column menu that also carries a Sort entry tagged sSort.
		/// </summary>
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sTag, string sSort) { addContextMenu(fBase, cbo, sTag, sSort, true); }

		/// <summary>
		/// Column menu without Sort, used by the job column loaders.
		/// </summary>
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sTag, bool showComplete) { addContextMenu(fBase, cbo, sTag, "", showComplete); }
		
		private static void addContextMenu(JALRABEXFormBase fBase, ccComboBoxColumn cbo, string sTag, string sSort, bool showComplete) {
			// The column's entries are cleared first, so anything added before this call is lost.
			// Column menus get no Print Envelope entry.
			cbo.ClearContextMenuStrip();
			cbo.AddContextMenuStrip("Refresh", sTag, fBase.ehRefresh);
			if (cUserRights.isFormAllowAccess(sTag)) cbo.AddContextMenuStrip("Open", sTag, fBase.ehOpen);
			if (sSort != "") cbo.AddContextMenuStrip("Sort", sSort, fBase.ehSort);
		}
		
		private static void addContextMenu(JALRABEXFormBase fBase, ccTextBox txt, string sTag) {
			// If the text box already has a non-empty menu, it is kept as it is and nothing is
			// added.
			if (txt.ContextMenuStrip != null && txt.ContextMenuStrip.Items.Count != 0) return;
			txt.ContextMenuStrip = new ContextMenuStrip();
			txt.ContextMenuStrip.Items.Add("Refresh", null, fBase.ehRefresh);
			txt.ContextMenuStrip.Items[txt.ContextMenuStrip.Items.Count - 1].Tag = sTag;
		}
	}
}
