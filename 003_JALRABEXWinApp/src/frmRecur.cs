/*
 * Edits the recurrence settings of one document and saves them as a Recur record. One constructor
 * starts a new record from a document's type, number and date; the other loads an existing record
 * by id and looks up the document's date. frmRecur_Load then fills the lists and controls while
 * the isLoad flag mutes the change handlers. Later changes to the frequency, the dates, the
 * month-end box or the replacement grid call updateExample, which projects the next three run
 * dates and a preview description for each. btnSave_Click copies the controls back into the
 * record, writes the grid rows as XML, and inserts or updates depending on isAdd.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Xml;
using System.Linq;


namespace JALRABEX.WinApp
{
	public partial class frmRecur :ccForm
	{
		private Recur recur;
		/// <summary>
		/// Date of the source document. It is passed to every preview description, and for a new
		/// record the first next date is one day after it.
		/// </summary>
		private DateTime dtDate;
		/// <summary>
		/// True while frmRecur_Load fills the controls, so the change handlers and updateExample do
		/// nothing until the form is ready.
		/// </summary>
		private bool isLoad = false;
		/// <summary>
		/// Decides whether Load uses defaults or stored values, and whether save calls Insert or
		/// UpdateByPK.
		/// </summary>
		private bool isAdd = false;
	
	
		public frmRecur(DateTime startdate, string docutype, string docunum, string docuname)
		{
			InitializeComponent();

			recur = new Recur(CurrentAccess.cnPublic);
			recur.sDocuType = docutype;
			recur.sDocuNum = docunum;
			// The record name starts as the document number, and the time part of startdate is
			// dropped.
			recur.sRecurName = docunum;
			dtDate=startdate.Date ;
			isAdd = true;
		}

		public frmRecur(int id)
		{
			InitializeComponent();

			recur = new Recur(CurrentAccess.cnPublic);
			recur.LoadByPK(id);

			// Falls back to the fixed 1900-01-01 value when no matching row is found or the type
			// is not "IV".
			dtDate = getDocumentDate(recur.sDocuType, recur.sDocuNum);
			
			isAdd = false;
		}

		private static string sqlText(string value)
		{
			// Doubles single quotes so a value can sit inside the quoted literals of the custom
			// WHERE clauses; null becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}

		private DateTime getDocumentDate(string type, string num)
		{
			// Only type "IV" is looked up, filtered by company code and number, and the first
			// row's dtIVDate is returned.
			if (type == "IV")
			{
				IV iv=new IV (CurrentAccess.cnPublic );
				iv.WhereFilter=IV.WhereFilters.VALNOLIAWhereCustom ;
				iv.VALNOLIAWhereCustom =" WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sIVNum = '" + sqlText(num) + "' ";
				iv.Open(false);
				if (iv.Read()) return iv.dtIVDate.ToDateTime ();
			}

			return new DateTime (1900, 1, 1);
		}

		private void frmRecur_Load(object sender, EventArgs e)
		{
			isLoad = true;
		 
			// Each frequency code is a period letter (D, M or Y) followed by a count.
			// updateExample and allowMonthEndSetting split the code on its first character, so a
			// new entry must keep this form; for example, "D14" means add 14 days per step.
			cboFrequency.Items.Add( new JALRABEXListItemString ("D1", "Daily"));
			cboFrequency.Items.Add(new JALRABEXListItemString("D7", "Weekly"));
			cboFrequency.Items.Add(new JALRABEXListItemString("D14", "Every 2 Weeks"));
			cboFrequency.Items.Add(new JALRABEXListItemString("D28", "Every 4 Weeks"));
			cboFrequency.Items.Add(new JALRABEXListItemString("M1", "Monthly"));
			cboFrequency.Items.Add(new JALRABEXListItemString("M2", "Every 2 Months"));
			cboFrequency.Items.Add(new JALRABEXListItemString("M3", "Quarterly"));
			cboFrequency.Items.Add(new JALRABEXListItemString("M4", "Every 4 Months"));
			cboFrequency.Items.Add(new JALRABEXListItemString("M6", "Every 6 Months"));
			cboFrequency.Items.Add(new JALRABEXListItemString("Y1", "Anunually"));
			cboFrequency.Items.Add(new JALRABEXListItemString("Y2", "Every 2 Years"));

			cboType.Items.Add (new JALRABEXListItemString ("M", "Manual (User need to generate transaction from recurring list)"));
			cboType.Items.Add(new JALRABEXListItemString("A", "Automate (System will generate transaction automatically)"));

			// The Format column is bound to a value/text table, so its cells hold "dmy", "mdy" or
			// "ymd" while showing the long text.
			DataGridViewComboBoxColumn cFormat = (DataGridViewComboBoxColumn)dgvReplace.Columns["cFormat"];
			DataTable dt = JALRABEXUtility.createDataTable(new string[] { "value", "text" });
			dt.Rows.Add(new object[] { "dmy", "Day Month Year" });
			dt.Rows.Add(new object[] { "mdy", "Month Day Year" });
			dt.Rows.Add(new object[] { "ymd", "Year Month Day" });
			cFormat.DataSource = dt;
			cFormat.ValueMember = "value";
			cFormat.DisplayMember = "text";

			// The empty-id "All" entry comes first, so index 0 on a new record means no specific
			// user.
			cboUser.Items.Add(new JALRABEXListItemString( "","All"));
			User u = new User(CurrentAccess.cnPublic);
			u.OrderByFilter = User.OrderByFilters.ISCDOrderByCustom;
			u.VALNOLIAOrderByCustom = "sUserName";
			u.Open(false);
			while (u.Read()) cboUser.Items.Add(new JALRABEXListItemString(u.sUserId, u.sUserName));
			
			DocuNum docunum = new DocuNum(CurrentAccess.cnPublic);
			docunum.WhereFilter = DocuNum.WhereFilters.VALNOLIAWhereCustom;
			// Running-number choices are limited to the current company and to the record's
			// document type.
			docunum.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sNumType = '" + sqlText(recur.sDocuType) + "'";
			docunum.OrderByFilter = DocuNum.OrderByFilters.VALNOLIAOrderByCustom ;
			docunum.VALNOLIAOrderByCustom = " sNumName ";
			docunum.Open(false);
			while (docunum.Read()) cboRun.Items.Add(new JALRABEXListItemString(docunum.sNumName, docunum.sNumName  + " - " + docunum.sNumFormat ));

			txtName.Text = recur.sRecurName;
			txtDocu.Text = recur.sDocuNum;
			
			// A new record takes the first entry of each list and a next date one day after the
			// document date. The end date is set equal to it, so the Until option starts valid.
			if (isAdd)
			{
				cboFrequency.SelectedIndex = 0;
				cboType.SelectedIndex = 0;
				cboUser.SelectedIndex = 0;
				cboRun.SelectedIndex = 0;
				dtpNext.Value = dtDate.AddDays(1);
				chkMonthEnd.Enabled = false;
				dtpEnd.Value = dtpNext.Value ;
				
			}
			else
			{
				cboFrequency.SetSelectedValue(recur.sRecurFrequency);
				cboType.SetSelectedValue(recur.sRecurType);
				cboUser.SetSelectedValue(recur.sRecurUser);
				cboRun.SetSelectedValue(recur.sRecurNum);
				chkMonthEnd.Checked = recur.isMonthEnd;
				dtpNext.Value = recur.dtNextDate.ToDateTime();
				dtpEnd.Value = recur.dtEndDate.ToDateTime();
				
				// iRecurCount encodes the end rule: -1 means indefinite, -2 means until dtpEnd,
				// and any other value is the number of times. The count box falls back to 1 when
				// it is not used.
				if (recur.iRecurCount == -1)
				{
					radIndefinite.Checked = true;
					txtRecur.Text = "1";
				}
				else if (recur.iRecurCount == -2)
				{
					radUntil.Checked = true;
					txtRecur.Text = "1";
				}
				else
				{
					radRecur.Checked = true;
					txtRecur.Text = recur.iRecurCount .ToString();
				}



				try
				{
					XmlDocument xDoc = new XmlDocument();
					xDoc.XmlResolver = null;

					// Rebuilds grid rows from the saved XML, one per Word element, using the find,
					// format and monthend attributes written by btnSave_Click. A parse or
					// missing-attribute error stops the loop, and rows already added stay in the
					// grid.
					xDoc.LoadXml(recur.sRecurXML);

					XmlNodeList nodes = xDoc.GetElementsByTagName("Word");
					foreach (XmlNode node in nodes)
					{
						int iIndex=  dgvReplace.Rows.Add();
						dgvReplace.Rows[iIndex].Cells["cFind"].Value = node.Attributes["find"].Value;
						((DataGridViewComboBoxCell)dgvReplace.Rows[iIndex].Cells["cFormat"]).Value = node.Attributes["format"].Value;
						dgvReplace.Rows[iIndex].Cells["cMonthEnd"].Value = node.Attributes["monthend"].Value == "1";
					}
				}
				catch
				{
				}
				RecurSelection();
				txtAdvance.Text = recur.iRecurAdvance.ToString();

			}
			// Runs after the stored values are applied, so in both add and edit the month-end box
			// is enabled only for a monthly frequency.
			allowMonthEndSetting();
			updateExample();

			btnSave.Initialise(false);
			btnCancel.Initialise(false);
			isLoad = false;
			// The earlier updateExample call returns at once because isLoad is still true; this
			// call, made after the flag is cleared, draws the first preview.
			updateExample();
		}
		/// <summary>
		/// Enables the end date only for Until and the count box only for No. of times;
		/// Indefinitely disables both.
		/// </summary>
		private void RecurSelection()
		{
			if (radIndefinite.Checked)
			{
				dtpEnd.Enabled = false;
				txtRecur.Enabled=false ;
			}
			else if (radUntil.Checked)
			{
				dtpEnd.Enabled = true;
				txtRecur.Enabled = false;
			}
			else if (radRecur.Checked)
			{
				dtpEnd.Enabled = false;
				txtRecur.Enabled = true;
			}
		}
		/// <summary>
		/// Month-end snapping applies only to M frequencies. For D or Y the box is disabled and
		/// cleared, so a leftover tick cannot affect the dates.
		/// </summary>
		private void allowMonthEndSetting()
		{
			string freq=cboFrequency .GetSelectedValueString ();
			chkMonthEnd.Enabled = freq.Substring(0, 1) == "M";
			if (!chkMonthEnd.Enabled) chkMonthEnd.Checked = false;
		}
		private void cboFrequency_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (isLoad) return;

			allowMonthEndSetting();
			updateExample();

		}

		private void dtpNext_ValueChanged(object sender, EventArgs e)
		{
			if (isLoad) return;

			// With month end ticked, the picked date is replaced by MonthEnd(), and setting Value
			// here raises this handler again. The end date is then pushed forward so it never
			// precedes the next date.
			if (chkMonthEnd.Checked) dtpNext.Value = dtpNext.Value.MonthEnd();
			if (dtpNext.Value > dtpEnd.Value) dtpEnd.Value = dtpNext.Value ;
			updateExample();

		}

		/// <summary>
		/// Click fires after Checked has toggled, so only a newly ticked box changes the date;
		/// unticking just refreshes the preview.
		/// </summary>
		private void chkMonthEnd_Click(object sender, EventArgs e)
		{
			if (chkMonthEnd.Checked) dtpNext.Value = dtpNext.Value.MonthEnd();
			updateExample();
		}

		private void dtpEnd_ValueChanged(object sender, EventArgs e)
		{
			// An end date earlier than the next date is reset to the next date, which raises this
			// handler once more with an equal value.
			if (dtpNext.Value > dtpEnd.Value) dtpEnd.Value = dtpNext.Value; 
			 updateExample();
		}

		private void radIndefinite_Click(object sender, EventArgs e)
		{
			RecurSelection();
		}

		private void radUntil_Click(object sender, EventArgs e)
		{
			RecurSelection();
		}

		private void radRecur_Click(object sender, EventArgs e)
		{
			RecurSelection();

		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// A new record gets both insert and update ids and timestamps; an existing one gets
			// only the update pair.
			if (isAdd)
			{
				recur.sCompanyCode = CurrentAccess.sCompanyCode;
				recur.sInsert_id = CurrentAccess.sUserId;
				recur.sLastUpdate_id = CurrentAccess.sUserId;
				recur.dtInsert_dt = JALRABEXDate.NowFormatted();
				recur.dtLastUpdate_dt = recur.dtInsert_dt;

			}
			else
			{
				recur.sLastUpdate_id = CurrentAccess.sUserId;
				recur.dtLastUpdate_dt = JALRABEXDate.NowFormatted();

			}

			recur.sRecurName  = txtName .Text.Trim() ;
			recur.sRecurFrequency  = cboFrequency .GetSelectedValueString ();
			// Dates are stored as yyyy-MM-dd strings.
			recur.dtNextDate  = dtpNext .Value.ToString("yyyy-MM-dd");
			recur.isMonthEnd  = chkMonthEnd .Checked ;
			recur.dtEndDate   = dtpEnd .Value.ToString("yyyy-MM-dd");
			// Mirrors the iRecurCount encoding read in frmRecur_Load.
			if (radIndefinite .Checked )
				recur.iRecurCount = -1;
			else if (radUntil .Checked ) 
				recur.iRecurCount = -2;
			else if (radRecur .Checked ) 
				recur.iRecurCount = JALRABEXConvert.ToInt32 (  txtRecur .Text );
			else
				recur.iRecurCount = -1;
			 // txtAdvance has already been clamped to 0–30 by txtAdvance_Validated.
			 recur.iRecurAdvance = JALRABEXConvert.ToInt32 (  txtAdvance .Text );
			 recur.sRecurType=cboType.GetSelectedValueString ();
			 recur.sRecurUser = cboUser.GetSelectedValueString();
			 recur.sRecurNum= cboRun.GetSelectedValueString();

			
			// Builds <Recur> with one <Word find format monthend/> element per grid row. Rows with
			// an empty find or format are skipped, including the grid's blank new row.
			recur.sRecurXML = "<Recur>";
			foreach (DataGridViewRow dr in dgvReplace.Rows)
			{
				string sFind= string.Concat( dr.Cells["cFind"].Value);
				string sFormat = string.Concat(dr.Cells["cFormat"].Value);
				string sMonthEnd = "0";
				try
				{
					// For an unticked or never-set check cell, the cast throws or yields false, so
					// monthend stays "0".
					if ((bool)((DataGridViewCheckBoxCell)dr.Cells["cMonthEnd"]).Value) sMonthEnd = "1";
				}
				catch
				{ 
				}
				if (sFind == "" || sFormat == "") continue;

				recur.sRecurXML = recur.sRecurXML  + Environment.NewLine ;
				recur.sRecurXML = recur.sRecurXML + "<Word";
				recur.sRecurXML = recur.sRecurXML + " find=\"" + sFind + "\"";
				recur.sRecurXML = recur.sRecurXML + " format=\"" + sFormat + "\"";
				recur.sRecurXML = recur.sRecurXML + " monthend=\"" + sMonthEnd + "\"";
				recur.sRecurXML = recur.sRecurXML + " />";

			}
			recur.sRecurXML = recur.sRecurXML + Environment.NewLine;
			recur.sRecurXML = recur.sRecurXML + "</Recur>";

			// Inserts a new record or updates by the loaded primary key, then closes the form.
			if (isAdd)
				recur.Insert();
			else
				recur.UpdateByPK(recur.iRecur_Id);
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void updateExample()
		{
			if (isLoad) return;


			DateTime dtRecur = dtpNext.Value;
			string freq = cboFrequency.GetSelectedValueString();
			// Example: "D14" splits into period "D" and 14, so a next date on the 1st gives tabs
			// for the 1st, 15th and 29th. AddMonths and AddYears clamp to a month's last day, so a
			// 31st followed by a 30-day month becomes the 30th. Later steps then stay on the 30th
			// unless month end is ticked.
			string freqPeriod = freq.Substring(0, 1);
			int freqNo = JALRABEXConvert.ToInt32(freq.Substring(1));

			string[] sDate = new string[3];
			string[] sDesc = new string[3];

			string sDescription = getDescription();
		
			// Rows.Count includes the blank new row, so the settings array also gets an entry with
			// empty find and format.
			int count = dgvReplace.Rows.Count;
			JALRABEXRecur.ReplaceSetting[] searchReplace = new JALRABEXRecur.ReplaceSetting[count];

			for (int i = 0; i < count; i++)
			{
				string sFind = string.Concat(dgvReplace.Rows[i].Cells["cFind"].Value);
				string sFormat = string.Concat(dgvReplace.Rows[i].Cells["cFormat"].Value);
				string sMonthEnd = "0";
				try
				{
					if ((bool)((DataGridViewCheckBoxCell)dgvReplace.Rows[i].Cells["cMonthEnd"]).Value) sMonthEnd = "1";
				}
				catch
				{
				}

				searchReplace[i] = new JALRABEXRecur.ReplaceSetting(sFind.Trim(),sFormat.Trim(),sMonthEnd);

			}

			for (int i = 0; i < 3; i++)
			{
				sDate[i] = dtRecur.ToString("dd/MM/yyyy");
				// Each preview uses the source document date, the projected run date, the full
				// frequency code, and the same settings and base description.
				sDesc[i] = JALRABEXRecur.updateDescription(dtDate, dtRecur,freq, searchReplace, sDescription);
				if (freqPeriod == "D")
					dtRecur = dtRecur.AddDays(freqNo);
				else if (freqPeriod == "M")
					dtRecur = dtRecur.AddMonths(freqNo);
				else if (freqPeriod == "Y")
					dtRecur = dtRecur.AddYears(freqNo);
				if (chkMonthEnd .Checked )dtRecur = dtRecur.MonthEnd ();

			}

			tabPage1.Text = sDate[0];
			tabPage2.Text = sDate[1];
			tabPage3.Text = sDate[2];

			lblExample1.Text = sDesc[0];
			lblExample2.Text = sDesc[1];
			lblExample3.Text = sDesc[2];
		}
		private string getDescription()
		{
			string desc = "";
			// Joins the detail descriptions of the "IV" document named in txtDocu, with a blank
			// line between them; other document types give an empty string.
			if (recur.sDocuType == "IV")
			{
				IVDtl ivdtl = new IVDtl(CurrentAccess.cnPublic);
				ivdtl.WhereFilter = IVDtl.WhereFilters.ISCDWhereCustom;
				ivdtl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + sqlText(CurrentAccess.sCompanyCode) + "' AND sIVNum = '" + sqlText(txtDocu.Text) + "' ";
				ivdtl.Open(false);
				while (ivdtl.Read())
				{
					if (desc == "") desc = ivdtl.sIVDtlDescription ; else desc = desc + Environment.NewLine + Environment.NewLine + ivdtl.sIVDtlDescription ;
				}
			}

			return desc;
		}

		private void dgvReplace_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (isLoad) return;
			// Header cells report row -1.
			if (e.RowIndex == -1) return;

			string columnName = dgvReplace.Columns[e.ColumnIndex].Name;
			string text=string.Concat( dgvReplace.Rows[e.RowIndex ].Cells["cFind"].Value);

			if (columnName=="cFind")
			{
				// A new Find entry defaults its format to dmy, and that assignment raises this
				// handler again for the cFormat cell.
				if (dgvReplace.Rows[e.RowIndex].Cells["cFormat"].Value == null) dgvReplace.Rows[e.RowIndex].Cells["cFormat"].Value = "dmy";

			}

			string format = string.Concat(dgvReplace.Rows[e.RowIndex].Cells["cFormat"].Value);

			// Every edit checks the row's find text against its format with
			// JALRABEXRecur.validateDate; only a passing row refreshes the preview.
			if (JALRABEXRecur.validateDate(text, format))
				updateExample();
			else
				JALRABEXMessageBox.Show("The value entered is no a valid date");
		}

		/// <summary>
		/// A check box change is committed at once, so CellValueChanged fires on the click itself
		/// rather than when the cell loses focus.
		/// </summary>
		private void dgvReplace_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (dgvReplace.CurrentCell.OwningColumn.Name != "cMonthEnd") return;
			if (dgvReplace.IsCurrentCellDirty)
				dgvReplace.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The row index was stored in the menu's Tag by dgvReplace_CellMouseClick.
			int iRowIndex = cmsRecur.Tag.ToInt32();
			// The grid's uncommitted new row cannot be removed.
			if (dgvReplace.Rows[iRowIndex].IsNewRow) return;
			dgvReplace.Rows.RemoveAt(iRowIndex);

		}

		private void dgvReplace_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only a right click on a real cell opens the menu, because headers report index -1.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button==MouseButtons.Right)
			{
				cmsRecur.Tag = e.RowIndex;
				cmsRecur.Show(Control.MousePosition);
			}
		}

		private void txtAdvance_Validated(object sender, EventArgs e)
		{
			int value = txtAdvance.Text.ToInt32();
			// Example: 45 shows the message and becomes 30, and -3 becomes 0.
			if (value < 0 || value > 30)
			{
				JALRABEXMessageBox.Show("Invalid value. Value should only be between 0 to 30", "Day(s) in Advance");
				if (value< 0) value = 0;
				if (value > 30) value = 30;
				txtAdvance.Text = value.ToString();
			}
				
		}
	}
}
