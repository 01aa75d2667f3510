/*
 * Drives the program's CRM forms inside one application session and checks what they leave in the
 * database. Each form is opened by calling the menu's own click handler, then worked through its
 * buttons, text boxes and grid. A timer closes every modal dialog that appears, answering Yes,
 * recording its text in a shared list, and keeping the data table of any print preview. Tests then
 * read the tables back with SQL queries. One shared helper races two connections inserting into
 * the same register and checks that both rows get their own key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.Utility.DataGridViewCustomColumn;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmCRM;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace JALRABEX.Tests.CRM
{
    /// <summary>
    /// xUnit builds this fixture once for the test class through IClassFixture, so the "crm_jobs"
    /// session is started before the first test and shared by all of them.
    /// </summary>
    public class CRMSession
    {
        public CRMSession() { AppSession.Start("crm_jobs"); }
    }

    /// <summary>
    /// The CRM jobs behind the licence check: each form opened through frmMenu's own
    /// click handler on its Menu.xml entry, worked through its buttons; message boxes answered.
    /// </summary>
    public class CRMJobsTests : IClassFixture<CRMSession>, IDisposable
    {
        /// <summary>
        /// Holds "title: text" for each dialog the timer closed. The text is the form's private
        /// msgbox_text field, read by reflection; a form without that field adds only its title and
        /// an empty tail.
        /// </summary>
        readonly List<string> shown = new List<string>();
        /// <summary>
        /// The first data source of the last print preview's report, set by the timer and read by
        /// the report test.
        /// </summary>
        DataTable printed;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread and only while messages are
        /// pumped, for example by Pump or a dialog's own modal loop.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };

        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own timer, an empty
        /// list of shown messages and no printed table.
        /// </summary>
        public CRMJobsTests()
        {
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because closing a form changes Application.OpenForms while it
                // is being walked; frmTaskEdit is left for the task test to drive itself.
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal && m.Visible && !(m is frmTaskEdit)).ToList())
                {
                    shown.Add(m.Text + ": " + m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(m));
                    if (m is JALRABEXPrint) printed = (DataTable)AppSession.Ctl<ReportViewer>(m, "reportViewer").LocalReport.DataSources[0].Value;
                    // Every dialog gets Yes, so confirmations such as a delete prompt go ahead.
                    m.DialogResult = DialogResult.Yes;
                    m.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes every MDI child except the menu so the next test opens fresh forms, and pumps so
        /// their close events run before the timer goes.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in CurrentApp.fMain.MdiChildren.Where(c => c != CurrentApp.fMenu)) f.Close();
            Pump();
            timer.Dispose();
        }

        static DataTable Rows(string s) { return JALRABEXUtility.getDataTable(s, false); }

        /// <summary>
        /// Five rounds of DoEvents with 20 ms sleeps, about one timer interval in all.
        /// </summary>
        static void Pump() { for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); } }

        /// <summary>
        /// Rebuilds the main window if it or the menu is gone, then finds the SubMenu row for the
        /// code and calls the menu's click handler with a label built from that row. The label's
        /// Name is the code and its Tag holds the first two letters and the row's Form value;
        /// "CRCMT" gives "CR". The opened MDI child is found by the Form value, and the recorded
        /// messages become the failure text if no form opened.
        /// </summary>
        Form Open(string sCode)
        {
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed || CurrentApp.fMenu == null || CurrentApp.fMenu.IsDisposed) AppSession.MainWindow();
            // First throws if Menu.xml has no SubMenu row with this code.
            DataRow row = CurrentApp.dsMenu.Tables["SubMenu"].Rows.Cast<DataRow>().First(r => r["Code"] + "" == sCode);
            var label = new ToolStripLabel { Name = sCode, Tag = new List<string> { sCode.Substring(0, 2), row["Form"] + "" } };
            AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty);
            Pump();
            Form f = CurrentApp.fMain.MdiChildren.FirstOrDefault(c => c.Name == row["Form"] + "");
            Assert.True(f != null, string.Join(" | ", shown));
            return f;
        }

        /// <summary>
        /// Enabled is asserted first, because PerformClick on a disabled button does nothing and
        /// the test would go on silently. Focus moves off the box last typed in, as a mouse click
        /// would.
        /// </summary>
        static void Press(Form f, string sButton)
        {
            Button b = AppSession.Ctl<Button>(f, sButton);
            Assert.True(b.Enabled, sButton + " is disabled");
            b.Focus();
            b.PerformClick();
            Pump();
        }

        static void Type(Form f, string sBox, string sText)
        {
            Control c = AppSession.Ctl<Control>(f, sBox);
            c.Focus();
            c.Text = sText;
        }

        /// <summary>
        /// Makes the first visible cell whose text equals sText the current cell, across all rows;
        /// First throws if none matches. Then it waits about 0.8 s while pumping, for whatever the
        /// change of row starts.
        /// </summary>
        static void Pick(Form f, string sText)
        {
            DataGridView g = AppSession.Ctl<DataGridView>(f, "grdList");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => c.Visible && c.Value + "" == sText);
            for (int i = 0; i < 4; i++) { Pump(); System.Threading.Thread.Sleep(100); }
        }

        // A code register: a blank name refused, two added, one renamed, one deleted.
        [Theory]
        [InlineData("CRCMT", "jalrabexCampaignType", "sCampaignType")]
        [InlineData("CRLST", "jalrabexLeadsStatus", "sLeadsStatus")]
        [InlineData("CRNT", "jalrabexNoteType", "sNoteType")]
        [InlineData("CRTST", "jalrabexTaskStatus", "sTaskStatus")]
        public void CodeRegisterAddEditDelete(string sCode, string sTable, string sColumn)
        {
            // The company's names in order; the final check expects only "Gamma", so the register
            // must be empty for this company at the start.
            string q = "SELECT " + sColumn + " FROM " + sTable + " WHERE sCompanyCode = '" + AppSession.CompanyCode + "' ORDER BY " + sColumn;
            Form f = Open(sCode);
            // Saving a new, blank record must raise a message containing "Mandatory"; Undo then
            // drops that record.
            Press(f, "btnNew");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Press(f, "btnUndo");
            // Alpha and Beta are added, Beta becomes Gamma and Alpha is deleted, which leaves only
            // Gamma.
            foreach (string s in new[] { "Alpha", "Beta" })
            {
                Press(f, "btnNew");
                Type(f, "txtName", s);
                Press(f, "btnSave");
            }
            Pick(f, "Beta");
            Press(f, "btnEdit");
            Type(f, "txtName", "Gamma");
            Press(f, "btnSave");
            Pick(f, "Alpha");
            Press(f, "btnDelete");
            Assert.Equal(new[] { "Gamma" }, Rows(q).Rows.Cast<DataRow>().Select(r => r[0] + ""));
        }

        // Go to a name that another company also has: the current company's row.
        [Theory]
        [InlineData("frmCampaignType", "jalrabexCampaignType", "iCampaignType_id", "sCampaignType")]
        [InlineData("frmLeadsStatus", "jalrabexLeadsStatus", "iLeadsStatus_id", "sLeadsStatus")]
        [InlineData("frmNoteType", "jalrabexNoteType", "iNoteType_id", "sNoteType")]
        [InlineData("frmTaskStatus", "jalrabexTaskStatus", "iTaskStatus_id", "sTaskStatus")]
        public void CodeRegisterGoesToItsOwnCompanysName(string sForm, string sTable, string sId, string sColumn)
        {
            // The same name under two companies: id 60 for ZZ and id 61 for the session's company.
            // gotoRecord must land on 61.
            JALRABEXUtility.executeSqlQuery("INSERT INTO " + sTable + " (" + sId + ", sCompanyCode, " + sColumn + ", iConcurrency_id) VALUES (60, 'ZZ', 'Shared', 1), (61, '" + AppSession.CompanyCode + "', 'Shared', 1)");
            try
            {
                // The form type is looked up by name in the frmCRM namespace of frmCampaignType's
                // assembly and created without being shown or opened from the menu.
                using (var f = (JALRABEXFormBase)Activator.CreateInstance(typeof(frmCampaignType).Assembly.GetType("JALRABEX.WinApp.frmCRM." + sForm)))
                {
                    Assert.True(f.gotoRecord("Shared"));
                    Assert.Equal(61, AppSession.Call(f, "get_LastId"));
                }
            }
            finally
            {
                // The rows are removed even when an assertion fails.
                JALRABEXUtility.executeSqlQuery("DELETE FROM " + sTable + " WHERE " + sId + " IN (60, 61)"); // the add/edit/delete case reads the company's whole register
            }
        }

        // Two users add a campaign type (or a lead status) at once: one saving in its transaction,
        // the other through Insert(); the second waits for the first and takes the next key.
        [Fact]
        public void CampaignTypeAddedByTwoUsersAtOnceGetsTwoKeys()
        {
            AddedByTwoUsersAtOnceGetsTwoKeys("jalrabexCampaignType", "iCampaignType_id", "sCampaignType",
                (cn, s) => new JALRABEX.BusinessLayer.CampaignType(cn) { sCompanyCode = "ZZ", sCampaignType = s }, d => ((JALRABEX.BusinessLayer.CampaignType)d).Insert());
        }

        [Fact]
        public void LeadsStatusAddedByTwoUsersAtOnceGetsTwoKeys()
        {
            AddedByTwoUsersAtOnceGetsTwoKeys("jalrabexLeadsStatus", "iLeadsStatus_id", "sLeadsStatus",
                (cn, s) => new JALRABEX.BusinessLayer.LeadsStatus(cn) { sCompanyCode = "ZZ", sLeadsStatus = s }, d => ((JALRABEX.BusinessLayer.LeadsStatus)d).Insert());
        }

        [Fact]
        public void AttachmentAddedByTwoUsersAtOnceGetsTwoKeys()
        {
            AddedByTwoUsersAtOnceGetsTwoKeys("jalrabexAttachment", "iAttachment_id", "sFileName",
                (cn, s) => new JALRABEX.BusinessLayer.Attachment(cn) { sCompanyCode = "ZZ", sFormName = "frmLeads", sFormDocNum = "L1", sFileName = s }, d => ((JALRABEX.BusinessLayer.Attachment)d).Insert());
        }

        /// <summary>
        /// Rows are made under company ZZ, and both names are deleted in finally. The checks in
        /// between are: A's insert runs in an open transaction; B's Insert() runs on another
        /// thread; A commits; B must finish without error; the two names must end up with two
        /// distinct keys.
        /// </summary>
        static void AddedByTwoUsersAtOnceGetsTwoKeys(string table, string key, string name,
            Func<System.Data.SqlClient.SqlConnection, string, JALRABEX.BusinessLayer.ISCDDC> make, Action<JALRABEX.BusinessLayer.ISCDDC> insert)
        {
            try
            {
                using (var cnA = new System.Data.SqlClient.SqlConnection(CurrentAccess.ConnectString))
                using (var cnB = new System.Data.SqlClient.SqlConnection(CurrentAccess.ConnectString))
                {
                    cnA.Open();
                    cnB.Open();
                    var trA = cnA.BeginTransaction();
                    // A's row is written through the entity's own InsertSQL inside trA and stays
                    // uncommitted until A commits.
                    new System.Data.SqlClient.SqlCommand(make(cnA, "Race A").InsertSQL(trA), cnA, trA).ExecuteNonQuery();
                    var b = make(cnB, "Race B");
                    Exception error = null;
                    // An exception on the worker thread would not fail the test, so it is caught
                    // and checked after Join.
                    var t = new System.Threading.Thread(() => { try { insert(b); } catch (Exception e) { error = e; } });
                    t.Start();
                    // A one-second pause gives B time to start its insert while A's transaction is
                    // still open.
                    System.Threading.Thread.Sleep(1000);
                    trA.Commit();
                    // Joining with a timeout makes a hang fail after 20 s instead of blocking the
                    // run.
                    Assert.True(t.Join(20000), "Insert() of the second user hangs");
                    Assert.Null(error);
                }
                // Two distinct keys means B did not take A's key; a lost or failed insert gives 1.
                Assert.Equal(2, Rows("SELECT DISTINCT " + key + " FROM " + table + " WHERE " + name + " IN ('Race A', 'Race B')").Rows.Count);
            }
            finally
            {
                JALRABEXUtility.executeSqlQuery("DELETE FROM " + table + " WHERE " + name + " IN ('Race A', 'Race B')");
            }
        }

        [Fact]
        public void CampaignAddEditDelete()
        {
            // A 'Mail' campaign type for this company, so the type box has a value to select.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexCampaignType (iCampaignType_id, sCompanyCode, sCampaignType, iConcurrency_id) VALUES (90, '" + AppSession.CompanyCode + "', 'Mail', 1)");
            Form f = Open("CRCMP");
            Press(f, "btnNew");
            // A name without a code must still be refused as mandatory.
            Type(f, "txtName", "no code");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Press(f, "btnUndo");
            foreach (string s in new[] { "SPRING", "AUTUMN" })
            {
                Press(f, "btnNew");
                Type(f, "txtCode", s);
                Type(f, "txtName", s + " sale");
                AppSession.Ctl<ComboBox>(f, "cboType").SetSelectedValue("Mail");
                Type(f, "txtBudget", "1500");
                Press(f, "btnSave");
            }
            Pick(f, "AUTUMN");
            Press(f, "btnEdit");
            Type(f, "txtName", "Autumn fair");
            Press(f, "btnSave");
            Pick(f, "SPRING");
            Press(f, "btnDelete");
            DataTable dt = Rows("SELECT sCampaignCode, sCampaignName, sCampaignType, nCampaignBudget FROM jalrabexCampaign WHERE sCampaignCode IN ('SPRING', 'AUTUMN')");
            Assert.Equal(1, dt.Rows.Count);
            // Decimal values are rounded to two places before comparing with the 1500 that was
            // typed.
            Assert.Equal(new object[] { "AUTUMN", "Autumn fair", "Mail", 1500m }, dt.Rows[0].ItemArray.Select(v => v is decimal ? (object)decimal.Round((decimal)v, 2) : v));
        }

        // A campaign a lead names stays.
        [Fact]
        public void CampaignInUseIsNotDeleted()
        {
            string c = "'" + AppSession.CompanyCode + "'";
            // Campaign FAIR plus lead L91 naming it; the delete must show "Campaign in use" and
            // leave the campaign row.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexCampaign (iCampaign_id, sCompanyCode, sCampaignCode, sCampaignName, dtCampaginStart, dtCampaginEnd, sCampaignType, nCampaignBudget, nCampaignActual, nCampaignEstimate, nCampaignSales, iCampaignOut, iCampaignResponse, iConcurrency_id) VALUES (91, " + c + ", 'FAIR', 'Trade fair', GETDATE(), GETDATE(), '', 0, 0, 0, 0, 0, 0, 1)");
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexLeads (iLeads_id, sLeadsId, sCompanyCode, dtLeadsDate, sLeadsName, sLeadsStatus, sCampaignCode, dtLeadsClose, isLeadClosed, iConcurrency_id) VALUES (91, 'L91', " + c + ", GETDATE(), 'Visitor', '', 'FAIR', GETDATE(), 0, 1)");
            Form f = Open("CRCMP");
            Pick(f, "FAIR");
            Press(f, "btnDelete");
            Assert.Contains(shown, m => m.Contains("Campaign in use"));
            Assert.Equal(1, Rows("SELECT * FROM jalrabexCampaign WHERE sCampaignCode = 'FAIR'").Rows.Count);
        }

        // A lead saved with a note and a task, then seen in the task list, edited there and closed.
        [Fact]
        public void LeadWithNoteAndTaskThenTaskList()
        {
            Form f = Open("CRLD");
            Press(f, "btnNew");
            Press(f, "btnSave");
            Assert.Contains(shown, m => m.Contains("Mandatory"));
            Type(f, "txtName", "Big order");
            DataGridView notes = AppSession.Ctl<DataGridView>(f, "grdNotes"), tasks = AppSession.Ctl<DataGridView>(f, "grdTask");
            // Note and task rows are added straight to the grids' rows, then saved with the lead.
            int n = notes.Rows.Add();
            notes.Rows[n].Cells["cNoteDate"].Value = DateTime.Today;
            notes.Rows[n].Cells["cNoteDescription"].Value = "Called the buyer";
            int t = tasks.Rows.Add();
            tasks.Rows[t].Cells["cTaskDate"].Value = DateTime.Today;
            tasks.Rows[t].Cells["cTaskDue"].Value = DateTime.Today.AddDays(7);
            tasks.Rows[t].Cells["cTaskDescription"].Value = "Send a quotation";
            Press(f, "btnSave");
            // The new lead's id is read back by its name, then used to find the note and task
            // rows.
            string sId = Rows("SELECT sLeadsId FROM jalrabexLeads WHERE sLeadsName = 'Big order'").Rows[0][0] + "";
            Assert.Equal("Called the buyer", Rows("SELECT sNoteDescription FROM jalrabexLeadsNote WHERE sLeadsId = '" + sId + "'").Rows[0][0]);
            Assert.Equal("Send a quotation", Rows("SELECT sTaskDescription FROM jalrabexLeadsTask WHERE sLeadsId = '" + sId + "'").Rows[0][0]);

            Form l = Open("CRTSK");
            DataGridView list = AppSession.Ctl<DataGridView>(l, "grdTask");
            // Expects this task in the list's first row.
            Assert.Equal("Send a quotation", list.Rows[0].Cells["cTaskDescription"].Value);
            // The task's id is kept in the Tag of the row's date cell.
            int iTask = Convert.ToInt32(list.Rows[0].Cells["cTaskDate"].Tag);
            // The edit form is built with that id and worked by calling its Load and OK handlers
            // directly, without being shown.
            using (var e = new frmTaskEdit(iTask))
            {
                AppSession.Call(e, "frmTaskEdit_Load", e, EventArgs.Empty);
                AppSession.Ctl<TextBox>(e, "txtDescription").Text = "Send the revised quotation";
                AppSession.Call(e, "btnOK_Click", e, EventArgs.Empty);
            }
            Assert.Equal("Send the revised quotation", Rows("SELECT sTaskDescription FROM jalrabexLeadsTask WHERE iTask_id = " + iTask).Rows[0][0]);
            // Closing the task from the list's menu must empty the grid and set isTaskClosed in
            // the table.
            AppSession.Call(l, "closeTaskToolStripMenuItem_Click", l, EventArgs.Empty);
            Assert.Equal(0, list.Rows.Count);
            Assert.True(Convert.ToBoolean(Rows("SELECT isTaskClosed FROM jalrabexLeadsTask WHERE iTask_id = " + iTask).Rows[0][0]));
        }
    
        // A lead's amount with cents, the box left: shown and saved with its cents.
        [Fact]
        public void LeadAmountKeepsItsCents()
        {
            Form f = Open("CRLD");
            Press(f, "btnNew");
            Type(f, "txtName", "Cents order");
            Type(f, "txtAmount", "1234.56");
            // Type only sets Text, so the Validated handler is called directly; it must format
            // 1234.56 as "1,234.56".
            AppSession.Call(f, "txtAmount_Validated", f, EventArgs.Empty);
            Assert.Equal("1,234.56", AppSession.Ctl<Control>(f, "txtAmount").Text);
            Press(f, "btnSave");
            Assert.Equal(1234.56m, Convert.ToDecimal(Rows("SELECT nLeadsAmount FROM jalrabexLeads WHERE sLeadsName = 'Cents order'").Rows[0][0]));
        }
    
        // The leads report: none chosen is refused; then the leads of the name filter, by lead date.
        [Fact]
        public void LeadsReportListsTheFilteredLeads()
        {
            string c = "'" + AppSession.CompanyCode + "'";
            // L81 is dated 2 March and L82 1 March, so date order reverses the insert order;
            // "Other" does not match the name filter. The expected amounts are 100 + 200 = 300,
            // without Other's 50.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexLeads (iLeads_id, sLeadsId, sCompanyCode, dtLeadsDate, sLeadsName, sLeadsStatus, sCampaignCode, nLeadsAmount, dtLeadsClose, isLeadClosed, iConcurrency_id) VALUES "
                + "(81, 'L81', " + c + ", '2026-03-02', 'Report lead two', '', '', 200, GETDATE(), 0, 1), (82, 'L82', " + c + ", '2026-03-01', 'Report lead one', '', '', 100, GETDATE(), 0, 1), (83, 'L83', " + c + ", '2026-03-01', 'Other', '', '', 50, GETDATE(), 0, 1)");
            Form f = Open("CRRPT");
            // Printing before a report is chosen must be refused.
            Press(f, "btnPrint");
            Assert.Contains(shown, m => m.Contains("Select a report to print"));
            AppSession.Ctl<ComboBox>(f, "cboPrint").SetSelectedValue("01");
            Type(f, "txtName", "Report lead");
            // Cleared so that only a preview from the next press counts; the loop then pumps up to
            // ten times, about one second.
            printed = null;
            Press(f, "btnPrint");
            for (int i = 0; i < 10 && printed == null; i++) Pump();
            Assert.True(printed != null, string.Join(" | ", shown));
            Assert.Equal(new[] { "Report lead one", "Report lead two" }, printed.Rows.Cast<DataRow>().Select(r => r["sLeadsName"] + ""));
            Assert.Equal(300m, printed.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["nLeadsAmount"])));
        }

        // The leads report's status filter browsed again after a status was chosen: that status starts ticked.
        [Fact]
        public void LeadsStatusBrowseKeepsTheChosenStatusTicked()
        {
            // The status register lists the whole table, hence the delete in finally.
            JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexLeadsStatus (iLeadsStatus_id, sCompanyCode, sLeadsStatus, iConcurrency_id) VALUES (71, '" + AppSession.CompanyCode + "', 'Warm', 1)");
            try
            {
                ucMultiFilterValue status = AppSession.Ctl<ucMultiFilterValue>(Open("CRRPT"), "ucmfStatus");
                // Warm is given as the value already chosen. The browse handler builds the list's
                // DataTable, kept in lstView's Tag, and Warm's Check must be true.
                status.DefaultList = new List<ListViewItem> { new ListViewItem("Warm - Warm") { Name = "Warm" } };
                AppSession.Call(status, "btnBrowse_Click", status, EventArgs.Empty);
                DataTable list = (DataTable)AppSession.Ctl<ListView>(status, "lstView").Tag;
                Assert.True((bool)list.Select("Code = 'Warm'")[0]["Check"]);
            }
            finally
            {
                JALRABEXUtility.executeSqlQuery("DELETE FROM jalrabexLeadsStatus WHERE iLeadsStatus_id = 71"); // the status register lists the whole table
            }
        }
    }
}
