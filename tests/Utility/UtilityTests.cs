using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Tests.WinApp;
using JALRABEX.Utility;
using Xunit;

namespace JALRABEX.Tests.Utility
{
    public class UtilityTests
    {
        // Stored passwords and licences are read back through Decrypt.
        [Fact]
        public void EncryptRoundTrips()
        {
            string cipher = JALRABEXEncrypt.Encrypt("s3cret <Key>");
            Assert.NotEqual("s3cret <Key>", cipher);
            Assert.Equal("s3cret <Key>", JALRABEXEncrypt.Decrypt(cipher));
        }

        // Amounts typed or exported in accounting style, called as extension methods.
        [Fact]
        public void ConvertReadsAccountingText()
        {
            Assert.Equal(-1234.50m, "(1,234.50)".ToDecimal());
            Assert.Equal(1.23m, "1.2.3".ToDecimal());
            Assert.Equal(0m, ((object)null).ToDecimal());
            Assert.Equal(3, "2.5".ToInt32());
            Assert.Equal(new DateTime(1900, 1, 1), "not a date".ToDateTime());
        }

        // A value with a double quote, put in a single-quoted literal (as the lookup list's filter does), finds its row.
        [Fact]
        public void EqualStringKeepsADoubleQuoteInASingleQuotedLiteral()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("sItem");
            dt.Rows.Add("12\" O'Brien pipe");
            Assert.Single(dt.Select("sItem = '" + JALRABEXConvert.ToSQLEqualString("12\" O'Brien pipe") + "'"));
        }

        // The business partner import's CSV as a spreadsheet saves it: a quoted cell with a line break spans two lines.
        [Fact]
        public void CsvCellWithALineBreakStaysInItsRow()
        {
            string file = Path.Combine(Path.GetTempPath(), "utility_bp.csv");
            File.WriteAllText(file, "C100,\"1 Alpha Road\r\nSingapore 123456\",200801234K\r\nC200,2 Beta Road,199901234C\r\n");
            DataTable dt = null;
            AppSession.Answer(() => dt = NorsaVexCSV.ImportCsv2Datatable("BPCode", "AddressLine1", "BPUEN"), d =>
            {
                var dlg = AppSession.Ctl<CommonDialog>(d, "owner");
                AppSession.Ctl<ComboBox>(dlg, "fileNameComboBox").Text = file;
                AppSession.Ctl<Button>(dlg, "openSaveButton").PerformClick();
                return true;
            });
            Assert.Equal(new[] { "C100|1 Alpha Road" + Environment.NewLine + "Singapore 123456|200801234K", "C200|2 Beta Road|199901234C" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void MonthEndKnowsLeapYears()
        {
            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 10).MonthEnd());
            Assert.Equal(new DateTime(2023, 2, 28), new DateTime(2023, 2, 1).MonthEnd());
        }

        // The patch steps compare versions number by number; a database never patched ("") runs them all.
        [Fact]
        public void VersionsCompareByNumber()
        {
            Assert.Equal(1, JALRABEXVersion.CompareProductVersion("V10.20.8.20", "V10.3.0.0"));
            Assert.Equal(0, JALRABEXVersion.CompareProductVersion("V10.20.8", "10.20.8.0"));
            Assert.True(JALRABEXVersion.CompareProductVersion("V10.20.8.20", "") > 0);
        }

        // Without a stored licence nothing is licensed and no seat or company is granted.
        [Fact]
        public void LicenceRefusesWithoutALicence()
        {
            Assert.False(JALRABEXLicenseClient.LicenseData.LoadLicenseData());
            Assert.False(JALRABEXLicenseClient.LicenseData.hasMultiUOM);
            Assert.Equal(0, JALRABEXLicenseClient.LicenseData.iPCCount);
            Assert.Equal("", JALRABEXLicenseClient.LicenseData.getLicenceInfo(false));
            Assert.False(JALRABEXLicenseClient.LicenseData.isAllowCreateCompany());
            Assert.False(JALRABEXLicenseClient.LicenseData.AddPCID("PC-1"));
        }

        // The GST return adds a code's amounts to the boxes its stored setting names.
        [Fact]
        public void TaxSettingFromIrasCodeSurvivesJson()
        {
            NorsaVexTaxSetting sr = new NorsaVexTaxSetting();
            sr.SetValueByIrasCode("SR", "", "");
            NorsaVexTaxSetting back = JALRABEXUtility.ConvertFromJson(JALRABEXUtility.ConvertToJson(sr));
            Assert.True(back.totStdSupply && back.outputTaxDue && back.revenue);
            Assert.False(back.totTaxPurchase || back.inputTaxRefund);

            NorsaVexTaxSetting rc = new NorsaVexTaxSetting();
            rc.SetValueByIrasCode("_RC", "TXRC-TS", "SRRC");
            Assert.True(rc.ReverseCharge && rc.inputTaxRefund && rc.outputTaxDue);
            Assert.Equal("TXRC-TS", rc.RCInput);
        }

        // Layout files keep border widths as "Default,Left,Right,Top,Bottom".
        [Fact]
        public void BorderWidthKeepsEachSide()
        {
            BorderWidthSetting w = new BorderWidthSetting("1,,2,,");
            Assert.Equal("1", w.Default);
            Assert.Equal("2", w.Right);
            Assert.Equal("", w.Top);
            Assert.Equal("1,,2,,", new BorderWidthSetting(w.ToString()).ToString());
        }

        // Dates go into SQL text as yyyy-MM-dd whatever the user's regional calendar is.
        [Fact]
        public void DatabaseDateTextIsGregorianUnderAThaiCulture()
        {
            System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                Assert.Equal("2024-03-05 14:07:09", JALRABEXDate.DateToDBString(new DateTime(2024, 3, 5, 14, 7, 9)));
                Assert.Equal("2024-03-05 23:59:59.998", JALRABEXDate.DateToDBString(new DateTime(2024, 3, 5), false));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = was;
            }
        }

        // A line's margin where its stock record has no quantity left: no cost, so the whole amount is margin.
        [Fact]
        public void MarginWithNoStockQuantityLeftHasNoCost()
        {
            DataGridViewRow row = MarginRow("util_margin", AppSession.CompanyCode, 0);
            JALRABEXUtility.calculateStockMargin1(row);
            Assert.Equal("100.00%", row.Cells["DetailMargin"].Value);
        }

        // A line's cost and margin where only another company holds stock of the item in that place: none of it is this company's cost.
        [Fact]
        public void MarginAndCostLeaveAnotherCompanysStockOut()
        {
            DataGridViewRow row = MarginRow("util_margin_co", "SECO", 10);
            JALRABEXUtility.calculateStockMargin1(row);
            Assert.Equal("100.00%", row.Cells["DetailMargin"].Value);
            Assert.Equal(0m, JALRABEXUtility.calculateStockCost("WIDGET", "", "", "", 2));
        }

        /// <summary>A company's inventory item WIDGET, a stock record of it (cost 400) held by <paramref name="sStockCompany"/>, and a
        /// grid line of 2 WIDGET for 20.</summary>
        static DataGridViewRow MarginRow(string db, string sStockCompany, decimal nStockQty)
        {
            AppSession.Start(db);
            if (sStockCompany != AppSession.CompanyCode) Assert.True(AppSession.CreateCompany(sStockCompany, "Second Co"));
            foreach (string sql in new[] {
                "INSERT INTO jalrabexItemGroup (iItemGroup_id, sItemGroupCode, sItemGroupDescription, isItemGroupRemark, isItemGroupInventory, sItemGroupCost, sItemGroupStock, sItemGroupIncome, sItemGroupType, isItemGroupPriority, isItemGroupChartEdit, iConcurrency_id) VALUES (1, 'GOODS', 'Goods', 0, 1, '5000', '1200', '4000', 'I', 0, 0, 1)",
                "INSERT INTO jalrabexItem (iItem_id, sItemCode, sItemDescription, iConcurrency_id) VALUES (1, 'WIDGET', 'Widget', 1)",
                "INSERT INTO jalrabexItemDtl (iItemDtl_id, sCompanyCode, sItemCode, sItemGroupCode, sItemDtlUOM, iItemQtyDecimal, nItemDtlCost, nItemDtlPrice, nItemDtlPriceTax, isItemDtlInactive, iConcurrency_id) VALUES (1, '" + AppSession.CompanyCode + "', 'WIDGET', 'GOODS', 'PCS', 0, 4, 10, 10.7, 0, 1)" + (sStockCompany == AppSession.CompanyCode ? "" : ", (2, '" + sStockCompany + "', 'WIDGET', 'GOODS', 'PCS', 0, 4, 10, 10.7, 0, 1)"),
                "INSERT INTO jalrabexStock (iStock_id, sCompanyCode, sItemCode, nStockQty, nStockDOQty, nStockCost, sWarehouseCode, sStockLocation, sStockLot, iConcurrency_id) VALUES (1, '" + sStockCompany + "', 'WIDGET', " + nStockQty + ", 0, 400, '', '', '', 1)" })
                JALRABEXUtility.executeSqlQuery(sql);
            using (var l = new JALRABEX.WinApp.frmLoading("Buffer")) AppSession.Call(l, "loadBuffer");
            var g = new DataGridView();
            foreach (string n in new[] { "DetailItem", "DetailWarehouse", "DetailLocation" }) g.Columns.Add(new JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn { Name = n });
            foreach (string n in new[] { "DetailQty", "DetailAAmt", "DetailLot", "DetailCost", "DetailMargin" }) g.Columns.Add(n, n);
            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)g.Columns["DetailItem"]).Items.Add(new JALRABEXListItemString("WIDGET", "Widget"));
            DataGridViewRow row = g.Rows[g.Rows.Add()];
            ((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)row.Cells["DetailItem"]).KeyValue = "WIDGET";
            row.Cells["DetailQty"].Value = 2;
            row.Cells["DetailAAmt"].Value = 20;
            return row;
        }

        // A supplier invoice's reference checked for a look-alike (as the invoice import does) with the company's check off,
        // then with it on and a reference of separators only: nothing is compared, so no look-alike is reported.
        [Fact]
        public void SimilarRefNotComparedIsNotReported()
        {
            AppSession.Start("util_similar");
            Assert.False(JALRABEXUtility.hasSimilarRef("isSICheckRef", "jalrabexSI", "sSIRef", "INV-001", "sSINum", "SI0001"));
            CurrentAccess.drSystemDefault["isSICheckRef"] = true;
            Assert.False(JALRABEXUtility.hasSimilarRef("isSICheckRef", "jalrabexSI", "sSIRef", "- / -", "sSINum", "SI0001"));
        }

        // A cheque's amount in words longer than its three lines keeps every word; the third line takes the rest.
        [Fact]
        public void ChequeWordsPastTheThirdLineAreKept()
        {
            string words = "ONE HUNDRED TWENTY THREE THOUSAND FOUR HUNDRED FIFTY SIX AND CENTS SEVENTY EIGHT ONLY";
            string[] lines = JALRABEXUtility.splitLine(words, "Arial", 10, 30, 0);
            Assert.NotEqual("", lines[2]);
            Assert.Equal(words, string.Join(" ", lines));
        }

        // A Peppol mail that cannot be sent (no service account key on this machine) is not reported as sent.
        [Fact]
        public void PeppolMailThatFailsIsNotReportedSent()
        {
            string file = Path.Combine(Path.GetTempPath(), "utility_peppol.xml");
            File.WriteAllText(file, "<Invoice/>");
            bool sent = true;
            Assert.Single(AppSession.Answer(() => sent = JALRABEXEmail.SentPeppol("Peppol", "Invoice", file, file)));
            Assert.False(sent);
        }
    }
}
