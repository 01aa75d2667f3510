/*
 * Shows the program's license, version and database-size details in a fixed layout that doubles as
 * a borderless splash screen. When the form loads, it reloads the license data, then fills the
 * read-only boxes from that data, from the current access status and from the public connection
 * string, and finally runs one of two SQL queries to report database usage. The web label acts
 * like a link: the cursor changes on hover and a click opens the site.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using System.Data.SqlClient;

namespace JALRABEX.WinApp
{
    public partial class frmAboutSAM : ccForm
    {
        /// <summary>
        /// When true, the form keeps its borderless designer style. When false, the load handler
        /// adds a title bar and grows the form to fit it. Set this before the form loads.
        /// </summary>
        public bool isSplashScreen = false;

        public frmAboutSAM()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Parent.Refresh();

            if (!isSplashScreen)
            {
                // The size is captured before the border style changes, so the new size is based
                // on the borderless size. For example, a width of 783 becomes 787 and the height
                // grows by the caption height plus 4.
                int h = this.Height;
                int w = this.Width;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Height = h + SystemInformation.CaptionHeight + 4;
                this.Width = w + 4;
            }

            // License data is reloaded first so that every field read below reflects the current
            // license.
            JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.LoadLicenseData();

            // Each ampersand is doubled. If the name contains "[]", only the text after the first
            // "[]" is kept, so "X[]Foo Ltd" shows as "Foo Ltd".
            string licenseTo = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.sLicensedTo.Replace("&", "&&");
            if (licenseTo.Contains("[]")) licenseTo = licenseTo.Substring(licenseTo.IndexOf("[]") + 2);
            txtLicensedTo.Text = licenseTo;
            txtSerial.Text = GetSerialNum();
            txtProductKey.Text = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.sProductKey;
            // Any status other than exactly "OK" is shown as expired.
            if (JALRABEX.Utility.CurrentAccess.sSystemStatus == "OK")
                txtProductKey.Text += "    Maintenance: Active";
            else
                txtProductKey.Text += "    Maintenance: Expire";

            txtCompanyCount.Text = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.iCompanyCount.ToString();
            txtPCCount.Text = JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.iPCCount.ToString();

            // The prefix comes from the first flag that is true, checked in the order suite,
            // corporate, enhanced; the fallback is "P". The result looks like
            // "C-<version>-<computer id>".
            if (JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.isSuiteVersion)
                txtPCID.Text = "S-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();
            else if (JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.isCorporateVersion)
                txtPCID.Text = "C-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();
            else if(JALRABEX.Utility.JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
                txtPCID.Text = "E-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();
            else
                txtPCID.Text = "P-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();

            // The end year of the notice is always the current year.
            lblCopyRight.Text = "Copyright (c) 2006 - " + System.DateTime.Today.Year.ToString() + " Example Software Co. All Rights Reserved.";
            lblWeb.Text = "www.examplesoft.example";
            lblDBsize.Text = getDatabaseSize();
        }


        private void lblWeb_MouseEnter(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblWeb_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblWeb_Click(object sender, System.EventArgs e)
        {
            Process.Start("http://www.examplesoft.example");
        }

        /// <summary>
        /// calculate database size
        /// </summary>
        private string getDatabaseSize()
        {
            try
            {
                if (JALRABEX.Utility.CurrentAccess.isHosting)
                {
                    // Hosted case: the query sums the allocated pages of user tables in the
                    // connection's default schema only. Pages are 8 KB, so multiplying by 8 and
                    // dividing by 1024 gives MB.
                    string sql = @"SELECT s.name AS SchemaName, CAST(ROUND(((SUM(a.total_pages) * 8) / 1024.00), 2) AS NUMERIC(36, 2)) AS TotalSpaceMB " + System.Environment.NewLine +
                    @"FROM sys.tables t" + System.Environment.NewLine +
                    @"INNER JOIN sys.indexes i ON t.object_id = i.object_id" + System.Environment.NewLine +
                    @"INNER JOIN sys.partitions p ON i.object_id = p.object_id AND i.index_id = p.index_id" + System.Environment.NewLine +
                    @"INNER JOIN sys.allocation_units a ON p.partition_id = a.container_id" + System.Environment.NewLine +
                    @"INNER JOIN sys.schemas s ON t.schema_id = s.schema_id" + System.Environment.NewLine +
                    @"WHERE t.name NOT LIKE 'dt%' AND t.is_ms_shipped = 0 AND i.object_id > 255 AND t.schema_id IN (SELECT SCHEMA_ID())" + System.Environment.NewLine +
                    @"GROUP BY s.name";

                    var dt = JALRABEXUtility.getDataTable(sql, false);
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row is read, and MB is converted to GB, so 2048.00 MB
                        // becomes "2 GB used".
                        var TotalSize = JALRABEXMath.Round(JALRABEXConvert.ToDecimal(dt.Rows[0]["TotalSpaceMB"].ToString()) / 1024, 2);
                        return TotalSize + " GB used";
                    }
                    else
                        return "Unable to detect database size";
                }
                else
                {
                    // Non-hosted case: size is the page count of the current database's .mdf data
                    // file only; log files are not counted.
                    string sql = "SELECT d.name, SERVERPROPERTY ('EngineEdition') AS edition, SERVERPROPERTY('ProductVersion') AS ver, mf.size";
                    sql += System.Environment.NewLine + "FROM sys.master_files mf";
                    sql += System.Environment.NewLine + "INNER JOIN sys.databases d ON d.database_id = mf.database_id";
                    sql += System.Environment.NewLine + "WHERE mf.physical_name LIKE '%.mdf'";
                    sql += System.Environment.NewLine + "AND d.name = '" + JALRABEX.Utility.JALRABEXDataBaseConnection.getDataBaseName().Replace("'", "''") + "'";

                    var dt = JALRABEX.Utility.JALRABEXUtility.getDataTable(sql, false);
                    // Zero or several matching rows fall through, and the method returns an empty
                    // string.
                    if (dt.Rows.Count == 1)
                    {
                        decimal edition = JALRABEX.Utility.JALRABEXConvert.ToInt32(dt.Rows[0]["edition"]);
                        decimal size = JALRABEX.Utility.JALRABEXConvert.ToDecimal(dt.Rows[0]["size"]);
                        // Pages are converted to GB: 655360 pages × 8 = 5242880 KB, and dividing
                        // by 1024 twice gives 5 GB.
                        size = JALRABEX.Utility.JALRABEXMath.Round(size * 8 / 1024 / 1024, 3); // GB
                        string sVer = dt.Rows[0]["ver"] + "";
                        var vers = sVer.Split('.');
                        // Only the major and minor parts of the version are kept. "10.50.1600.1"
                        // becomes 10.5 and takes the 10 GB cap, while "10.0.5500.0" becomes 10.0
                        // and takes the 4 GB cap.
                        if (vers.Length > 1) sVer = vers[0] + "." + vers[1];
                        decimal dVer = JALRABEX.Utility.JALRABEXConvert.ToDecimal(sVer);
                        if (edition == 4) //Express Edition
                        {
                            decimal per = 0;
                            if (dVer < 10.5M)
                            {
                                per = JALRABEX.Utility.JALRABEXMath.Round(size / 4 * 100);
                                return size.ToString() + " GB (" + per.ToString() + "%) of 4 GB used";
                            }
                            else
                            {
                                // For example, 5 GB against the 10 GB cap gives 50%.
                                per = JALRABEX.Utility.JALRABEXMath.Round(size / 10 * 100);
                                return size.ToString() + " GB (" + per.ToString() + "%) of 10 GB used";
                            }
                        }
                        else
                            return size.ToString() + " GB used";
                    
                    }
                  }

            }
            catch
            {
            }

            // This is also the result when any query or conversion throws, because the catch above
            // swallows the error.
            return "";
        }

        private string GetSerialNum()
        {
            // The serial is the part of the public connection's user ID before the first '@':
            // "abc@host" gives "abc", and an ID without '@' is returned whole.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(CurrentAccess.cnPublic.ConnectionString);
            string[] words = csb.UserID.Split('@');
            return words[0];
        }
    }
}
