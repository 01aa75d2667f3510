using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.WinApp.frmUI;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace JALRABEX.Tests.Reports
{
    /// <summary>
    /// The custom report system: journal entries posted through JEBL (capital 1000 into the bank,
    /// cash sales 300), then a report designed in frmRptSysNew (opened from the menu as frmMenu does) with an
    /// Account filter (frmRptSysParameter) and a balance query typed in frmRptSysQuery, run through its filter
    /// dialog (frmRptDialog), its data shown in frmDataSample and its code edited in frmRptSysCode.
    /// </summary>
    public class CustomReportTests
    {
        static readonly object gate = new object();
        static bool started;

        // The balance query as typed in the query window: parameters and defaults by their display names.
        const string sQuery = "SELECT sChartCode, SUM(CASE WHEN isGLDebit = 1 THEN nGLAAmt ELSE -nGLAAmt END) AS nBalance FROM jalrabexGL WHERE sCompanyCode = 'DefaultCompany' AND {sChartCode = 'Account'} GROUP BY sChartCode";

        static void Start()
        {
            lock (gate)
            {
                if (started) return;
                AppSession.Start("rptc_custom");
                int id = 10;
                foreach (string ch in new[] { "1000|90|Bank", "4000|50|Sales", "6000|60|Capital" })
                {
                    string[] p = ch.Split('|');
                    JALRABEXUtility.executeSqlQuery("INSERT INTO jalrabexChart (iChart_id, sChartCode, sCategoryCode, sChartDescription, sCurrencyCode, isChartOpenItem, isChartInactive, iConcurrency_id) VALUES (" + id++ + ", '" + p[0] + "', '" + p[1] + "', '" + p[2] + "', 'SGD', 0, 0, 1)");
                }
                using (var l = new frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
                ReportJobsTests.Post("1000", "6000", 1000m);
                ReportJobsTests.Post("1000", "4000", 300m);
                started = true;
            }
        }

        // Runs act while a timer answers what it shows modally: a message box with Yes/OK (again each tick until it
        // has closed; its text is returned), a form of a type in on through its handler once no message box is open
        // over it (run after the tick, so that what the handler opens modally is answered too), another form closed.
        static List<string> Run(Action act, Dictionary<Type, Action<Form>> on)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            Exception err = null;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && !(x is frmLoading)).ToList();
                Func<Form, FieldInfo> text = x => x.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (Form f in open.Where(x => text(x) != null))
                {
                    if (done.Add(f)) seen.Add(Convert.ToString(text(f).GetValue(f)));
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
                if (open.Any(x => text(x) != null)) return;
                foreach (Form f in open.Where(x => !done.Contains(x)))
                {
                    Action<Form> h;
                    if (!on.TryGetValue(f.GetType(), out h)) { f.Close(); continue; }
                    done.Add(f);
                    f.BeginInvoke((MethodInvoker)(() => { try { h(f); } catch (Exception ex) { err = err ?? ex; f.Close(); } }));
                }
            };
            t.Start();
            try { act(); } finally { t.Stop(); t.Dispose(); }
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
            return seen;
        }

        // A click on the button (its OnClick: the dialog result it carries, then its Click handlers).
        static void Ok(Form f, string sButton = "btnOK") { AppSession.Call(AppSession.Ctl<Button>(f, sButton), "OnClick", EventArgs.Empty); }

        // The designer opened from its menu entry (the new report system chosen), a new layout begun.
        static frmRptSysNew Open()
        {
            Start();
            if (CurrentApp.fMain == null || CurrentApp.fMain.IsDisposed) AppSession.MainWindow();
            foreach (frmRptSysNew old in CurrentApp.fMain.MdiChildren.OfType<frmRptSysNew>()) Close(old);  // left by a failed test: the menu would only activate it
            var label = new ToolStripLabel { Name = "RPSYS", Tag = new List<string> { "RP", "frmRptSysNew" } };
            Assert.Contains("Would you like to use New Report System?", Run(() => AppSession.Call(CurrentApp.fMenu, "ToolStripLabel_Click", label, EventArgs.Empty), new Dictionary<Type, Action<Form>>()));
            var f = CurrentApp.fMain.MdiChildren.OfType<frmRptSysNew>().Last();
            AppSession.Call(f, "btnNew_Click", f, EventArgs.Empty);
            return f;
        }

        // A new layout named, its Account filter defined and its query typed.
        static frmRptSysNew Designer()
        {
            frmRptSysNew f = Open();
            ((frmRptSysNew.PaperSize)AppSession.Ctl<Panel>(f, "pnlPaper").Tag).Name = "Account balances";
            Run(() => AppSession.Call(f, "btnParameters_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptSysParameter)] = p =>
                {
                    DataGridViewRow r = AppSession.Ctl<DataGridView>(p, "dgvParameter").Rows[0];
                    r.Cells["dgvcolFilterName"].Value = "Chart";
                    r.Cells["dgvcolDisplayName"].Value = "Account";
                    r.Cells["dgvcolDataType"].Value = "TEXT";
                    Ok(p);
                }
            });
            Run(() => AppSession.Call(f, "btnQuery_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptSysQuery)] = q => { AppSession.Ctl<TextBox>(q, "txtQuery").Text = sQuery; Ok(q); }
            });
            return f;
        }

        // Undo (nothing unsaved is asked about), then Close.
        static void Close(Form f) { Run(() => { AppSession.Call(f, "btnUndo_Click", f, EventArgs.Empty); f.Close(); Application.DoEvents(); }, new Dictionary<Type, Action<Form>>()); }

        // The body's first column of a new layout dragged 800 px wider, past A4's printable width (210 mm less the 10 mm
        // margins): the column is cut back, so the title row's text boxes take the 190 mm at most.
        [Fact]
        public void ColumnDraggedPastThePrintableWidthIsCutBackToIt()
        {
            frmRptSysNew f = Open();
            try
            {
                DataGridView g = AppSession.Ctl<DataGridView>(f, "dgvView");
                g.Columns[0].Width += 800;
                Assert.InRange(g.Rows[0].Cells.Cast<DataGridViewCell>().Sum(c => ((ReportDataGridViewTextBox)c.Tag).Size.Width), 189m, 190m);
            }
            finally
            {
                Close(f);
            }
        }

        // Designed: the tools tree draws, the table is offered in the query window and its result shown for a
        // typed account; the result fields are offered for the body; Data before a query is refused; a code
        // with a space is refused, then the layout is saved with its query, filter, field and code.
        [Fact]
        public void DesignedReportIsSavedWithItsQueryFieldsAndCode()
        {
            frmRptSysNew f = Open();
            Assert.Contains("Please write query first to preivew data", Run(() => AppSession.Call(f, "btnData_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>()));
            TreeView tools = AppSession.Ctl<TreeView>(f, "trvFields");
            using (var bmp = new Bitmap(tools.Width, tools.Height)) tools.DrawToBitmap(bmp, new Rectangle(0, 0, tools.Width, tools.Height));
            Close(f);

            f = Designer();
            Assert.Contains("[nBalance]", GlobalEditorValue.mEditorList);
            DataTable result = null;
            Run(() => AppSession.Call(f, "btnQuery_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptSysQuery)] = q =>
                {
                    Assert.Contains("jalrabexGL ", AppSession.Ctl<List<string>>(q, "DictionaryList"));
                    var tab = AppSession.Ctl<TabControl>(q, "tabRptSystemQuery");
                    tab.SelectedTab = AppSession.Ctl<TabPage>(q, "tpResult");
                    AppSession.Ctl<FlowLayoutPanel>(q, "flpControl").Controls["txtChart"].Text = "1000";
                    AppSession.Call(q, "btnResult_Click", q, EventArgs.Empty);
                    result = (DataTable)AppSession.Ctl<DataGridView>(q, "dgvResultView").DataSource;
                    Ok(q, "btnCancel");
                }
            });
            Assert.Equal(1300m, ReportJobsTests.Sum(result, "nBalance"));

            DataGridView body = AppSession.Ctl<DataGridView>(f, "dgvView");
            Run(() => AppSession.Call(f, "dgvView_CellDoubleClick", body, new DataGridViewCellEventArgs(0, 1)), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmValueEditor)] = v => { ((frmValueEditor)v).Value = "=[nBalance]"; Ok(v); }
            });
            Assert.Equal("nBalance", body.Rows[0].Cells[0].Value);
            Run(() => AppSession.Call(f, "btnCode_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptSysCode)] = c => { AppSession.Ctl<TextBox>(c, "txtCode").Text = "Public Function Twice(v As Decimal) As Decimal\nReturn v * 2\nEnd Function"; Ok(c); }
            });

            string sCode = "BAL 1";
            var on = new Dictionary<Type, Action<Form>> { [typeof(frmInputDialog)] = d => { AppSession.Ctl<TextBox>(d, "txtCode").Text = sCode; Ok(d); } };
            Assert.Contains("Special charater cannot be use in layout code.", Run(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty), on));
            Assert.Equal(0, JALRABEXUtility.getDataTable("SELECT * FROM jalrabexCustomReport WHERE sReportType = 'CUSTOM2'").Rows.Count);
            sCode = "BAL1";
            Assert.Empty(Run(() => AppSession.Call(f, "btnSave_Click", f, EventArgs.Empty), on));
            Close(f);

            DataRow row = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexCustomReport WHERE sReportCode = 'BAL1'").Rows[0];
            Assert.Equal("Account balances", row["sReportName"]);
            Assert.Equal("CUSTOM2", row["sReportType"]);
            Assert.Contains("sCompanyCode = '@@Company' AND {sChartCode = '@Chart'}", (string)row["sReportQuery"]);
            Assert.Contains("<FilterName>Chart</FilterName>", (string)row["sReportParameter"]);
            Assert.Contains("[nBalance]", (string)row["sReportEnquiry"]);
            Assert.Contains("Return v * 2", (string)row["sReportEnquiry"]);
        }

        // The query window's result for an account typed with an apostrophe: the value stays inside its literal.
        [Fact]
        public void QueryResultTakesAnAccountWithAnApostrophe()
        {
            frmRptSysNew f = Designer();
            DataTable result = null;
            string sSql = null;
            Run(() => AppSession.Call(f, "btnQuery_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptSysQuery)] = q =>
                {
                    AppSession.Ctl<TabControl>(q, "tabRptSystemQuery").SelectedTab = AppSession.Ctl<TabPage>(q, "tpResult");
                    AppSession.Ctl<FlowLayoutPanel>(q, "flpControl").Controls["txtChart"].Text = "D'Souza";
                    AppSession.Call(q, "btnResult_Click", q, EventArgs.Empty);
                    result = (DataTable)AppSession.Ctl<DataGridView>(q, "dgvResultView").DataSource;
                    sSql = AppSession.Ctl<TextBox>(q, "txtResultQuery").Text;
                    Ok(q, "btnCancel");
                }
            });
            Close(f);

            Assert.NotNull(result);
            Assert.Equal(0, result.Rows.Count);
            Assert.Contains("sChartCode = 'D''Souza'", sSql);
        }

        // Preview: the filter dialog asks for the account; printed for 1000 the report holds its balance,
        // printed with no account it holds every account's; no message box (the body template's placeholders are filled).
        [Fact]
        public void PreviewRunsTheReportWithTheFilterTyped()
        {
            frmRptSysNew f = Designer();
            var balances = new List<DataTable>();
            string sAccount = "1000";
            var on = new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptDialog)] = d =>
                {
                    AppSession.Ctl<Panel>(d, "pnlFormated").Controls["txtChart"].Text = sAccount;
                    Ok(d, "btnPrint");
                    d.Close();
                },
                [typeof(JALRABEXPrint)] = p =>
                {
                    balances.Add((DataTable)AppSession.Ctl<ReportViewer>(p, "reportViewer").LocalReport.DataSources[0].Value);
                    p.Close();
                }
            };
            Assert.Empty(Run(() => AppSession.Call(f, "btnPreview_Click", f, EventArgs.Empty), on));
            sAccount = "";
            Assert.Empty(Run(() => AppSession.Call(f, "btnPreview_Click", f, EventArgs.Empty), on));
            Close(f);

            Assert.Equal(2, balances.Count);
            Assert.Equal(new[] { "1000" }, balances[0].Rows.Cast<DataRow>().Select(r => (string)r["sChartCode"]));
            Assert.Equal(1300m, ReportJobsTests.Sum(balances[0], "nBalance"));
            Assert.Equal(1300m, ReportJobsTests.Sum(balances[1], "nBalance", r => (string)r["sChartCode"] == "1000"));
            Assert.Equal(-300m, ReportJobsTests.Sum(balances[1], "nBalance", r => (string)r["sChartCode"] == "4000"));
            Assert.Equal(-1000m, ReportJobsTests.Sum(balances[1], "nBalance", r => (string)r["sChartCode"] == "6000"));
        }

        // A header textbox carrying a ColSpan, as table cells do, is written as a plain textbox.
        [Fact]
        public void HeaderTextboxWithAColSpanIsWritten()
        {
            var meta = new System.Xml.XmlDocument();
            meta.LoadXml("<PageHeader><Page Height=\"2\" HeightAdj=\"0\"/><Textbox Name=\"txtTitle\" Top=\"0.5\" Left=\"1\" Height=\"0.6\" Width=\"5\" Value=\"Account balances\" ColSpan=\"2\"/></PageHeader>");
            System.Xml.XmlDocument rdl = JALRABEXReportTemplateWriter.ConvertDragDropMetaToRDLCXml(meta, "H");
            Assert.Equal("Account balances", rdl.SelectSingleNode("//Textbox[@Name='txtTitle']//Value").InnerText);
        }

        // Data: the data preview dialog takes the account and frmDataSample shows the query's rows and its SQL.
        [Fact]
        public void DataShowsTheSampleRowsOfTheQuery()
        {
            frmRptSysNew f = Designer();
            DataTable shown = null;
            string sSql = null;
            Run(() => AppSession.Call(f, "btnData_Click", f, EventArgs.Empty), new Dictionary<Type, Action<Form>>
            {
                [typeof(frmRptDialog)] = d =>
                {
                    AppSession.Ctl<Panel>(d, "pnlFormated").Controls["txtChart"].Text = "4000";
                    Ok(d, "btnPrint");
                    d.Close();
                },
                [typeof(frmDataSample)] = s =>
                {
                    var g = AppSession.Ctl<DataGridView>(s, "grdSample");
                    shown = ((DataSet)g.DataSource).Tables[g.DataMember];
                    sSql = AppSession.Ctl<TextBox>(s, "ccTextBox1").Text;
                    s.Close();
                }
            });
            Close(f);

            Assert.Equal(new[] { "4000" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["sChartCode"]));
            Assert.Equal(-300m, ReportJobsTests.Sum(shown, "nBalance"));
            Assert.Contains("sChartCode = '4000'", sSql);
        }
    }
}
