/*
 * Fills the about or splash form with license details from LicenseData, the maintenance status,
 * the product version and the machine ID. It also adds a database size line that getDatabaseSize
 * builds from SQL Server catalog queries. The hosted and on-premise branches query different
 * system views, and any failure leaves the size line empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using static JALRABEX.Utility.JALRABEXLicenseClient;

namespace JALRABEX.WinApp
{
    public partial class frmAbout : ccForm
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set before the form is shown; when false, Load adds a window border and title bar around
        /// the borderless layout.
        /// </summary>
        public bool isSplashScreen = false;

        private void frmAbout_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Parent.Refresh();
            if (!isSplashScreen)
            {
                // The size grows by the caption height and four pixels, so the client area still
                // fits the background image once the border is added. For example, 783 by 487
                // becomes 787 wide and 491 plus the caption height tall.
                Int32 iHeight = Height;
                Int32 iWidth = Width;
                FormBorderStyle = FormBorderStyle.FixedSingle;
                Height = iHeight + SystemInformation.CaptionHeight + 4;
                Width = iWidth + 4;
            }

            LicenseData.LoadLicenseData();
            txtLicensedTo.Text = LicenseData.sLicensedTo.Replace("&", "&&");
            txtProductKey.Text = LicenseData.sProductKey;
            // Only the exact status "OK" shows active maintenance; any other value, including
            // empty, shows the expired text.
            if (CurrentAccess.sSystemStatus == "OK")
                txtProductKey.Text = txtProductKey.Text + "    Maintenance: Active";
            else
                txtProductKey.Text = txtProductKey.Text + "    Maintenance: Expire";
            txtCompanyCount.Text = LicenseData.iCompanyCount.ToString();
            txtPCCount.Text = LicenseData.iPCCount.ToString();
            // The ID prefix follows the first matching edition flag in the order suite, corporate,
            // enhanced, with P as the fallback, e.g. "S-<version>-<computer ID>".
            if (LicenseData.isSuiteVersion)
                txtPCID.Text = "S-" + JALRABEXVersion.getProductVersionString() + "-" + PCInfo.ComputerID();
            else if (LicenseData.isCorporateVersion)
                txtPCID.Text = "C-" + JALRABEXVersion.getProductVersionString() + "-" + PCInfo.ComputerID();
            else if (LicenseData.isEnhancedVersion)
                txtPCID.Text = "E-" + JALRABEXVersion.getProductVersionString() + "-" + PCInfo.ComputerID();
            else
                txtPCID.Text = "P-" + JALRABEXVersion.getProductVersionString() + "-" + PCInfo.ComputerID();

            lblCopyRight.Text = "Copyright (c) 2006 - " + DateTime.Today.Year.ToString() + " Contoso Ledger Ltd. All Rights Reserved.";
            lblWeb.Text = "www.contosoledger.example";
            lblDBsize.Text = getDatabaseSize();
        }

        private void lblWeb_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblWeb_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void lblWeb_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.contosoledger.example");
        }

        /// <summary>
        /// Catalog sizes count 8 KB pages, so size*8/1024/1024 gives GB: 131072 pages give 1 GB.
        /// Any exception, or a query that returns other than exactly one row, yields an empty
        /// string.
        /// </summary>
        private String getDatabaseSize()
        {
            try
            {
                if (CurrentAccess.isHosting)
                { // Hosting
                    String sql = "SELECT size, maxsize";
                    sql += Environment.NewLine + "FROM sysfiles";
                    sql += Environment.NewLine + "WHERE filename LIKE '%.mdf'";
                    DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                    if (dt.Rows.Count == 1)
                    {
                        decimal size = JALRABEXConvert.ToDecimal(dt.Rows[0]["size"]);
                        size = JALRABEXMath.Round(size * 8 / 1024 / 1024, 3);

                        decimal maxsize = JALRABEXConvert.ToDecimal(dt.Rows[0]["maxsize"]);
                        maxsize = JALRABEXMath.Round(maxsize * 8 / 1024 / 1024, 3);

                        decimal percent;
                        // The percentage uses the rounded GB values, e.g. 2.5 of 10 GB gives 25; a
                        // zero maxsize throws and ends in the empty result.
                        percent = JALRABEXMath.Round(size / maxsize * 100);

                        return size.ToString() + " GB (" + percent.ToString() + "%) of " + maxsize.ToString() + " GB used";
                    }
                }
                else
                {
                    //SERVERPROPERTY ('EngineEdition')
                    //0	Op System (Windows)
                    //1	Desktop (Personal)
                    //2	Standard
                    //3	Enterprise
                    //4	Express

                    String sql = "SELECT d.name, SERVERPROPERTY ('EngineEdition') AS edition, SERVERPROPERTY('ProductVersion') AS ver, mf.size";
                    sql += Environment.NewLine + "FROM sys.master_files mf";
                    sql += Environment.NewLine + "INNER JOIN sys.databases d ON d.database_id = mf.database_id";
                    sql += Environment.NewLine + "WHERE mf.physical_name LIKE '%.mdf'";
                    // Single quotes in the database name are doubled so the name can sit inside
                    // the SQL string literal.
                    sql += Environment.NewLine + "AND d.name = '" + (JALRABEXDataBaseConnection.getDataBaseName() + String.Empty).Replace("'", "''") + "'";

                    DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                    if (dt.Rows.Count == 1)
                    {
                        decimal edition = JALRABEXConvert.ToInt32(dt.Rows[0]["edition"]);

                        decimal size = JALRABEXConvert.ToDecimal(dt.Rows[0]["size"]);
                        size = JALRABEXMath.Round(size * 8 / 1024 / 1024, 3);

                        String versionStr = dt.Rows[0]["ver"] + String.Empty;
                        // Only the major and minor parts are kept so the version parses as a
                        // decimal, e.g. "10.50.1600.1" becomes 10.50.
                        String[] sVersion = versionStr.Split('.');
                        if (sVersion.Length > 1)
                            versionStr = sVersion[0] + "." + sVersion[1];

                        decimal version = JALRABEXConvert.ToDecimal(versionStr);

                        if (edition == 4)
                        { // SQL Express
                            decimal percent = 0;
                            // Below 10.5 the Express cap is taken as 4 GB, otherwise as 10 GB; so
                            // 10.50 uses 10 GB and 9.00 uses 4 GB.
                            if (version < 10.5M)
                            { // 2005
                                percent = JALRABEXMath.Round(size / 4 * 100);
                                return size.ToString() + " GB (" + percent.ToString() + "%) of 4 GB used";
                            }
                            else
                            { // 2008 & R2 or above
                                percent = JALRABEXMath.Round(size / 10 * 100);
                                return size.ToString() + " GB (" + percent.ToString() + "%) of 10 GB used";
                            }
                        }
                        else
                        { // Non SQL Express
                            // Other editions show only the size, with no cap or percentage.
                            return size.ToString() + " GB used";
                        }
                    }
                }
            }
            catch { }
            return "";
        }


    }
}
