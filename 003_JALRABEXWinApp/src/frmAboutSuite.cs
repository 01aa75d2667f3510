/*
 * The form shows license details and database usage. It can run in two modes: as a borderless
 * splash screen, or as a normal about box with a title bar. On load it reads the license data and
 * fills the read-only boxes. It builds a machine ID whose prefix letter comes from the license
 * edition. It then queries SQL Server for the size of the database's data file, and makes the
 * website label act as a clickable link.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Diagnostics;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp
{
    public partial class frmAboutSuite : ccForm
    {
        /// <summary>
        /// Callers must set this before the form loads; only the load handler reads it to choose
        /// between borderless and titled display.
        /// </summary>
        public bool isSplashScreen = false;

        public frmAboutSuite()
        {
            InitializeComponent();
        }

        #region Form Event

        private void frmAbout_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Parent.Refresh();

            // The designer leaves the form borderless, so adding a caption and frame would shrink
            // the client area. The height grows by the caption height plus 4 and the width by 4,
            // so the centered background image keeps roughly its designed space.
            if (!isSplashScreen)
            {
                int iH = Height;
                int iW = Width;

                FormBorderStyle = FormBorderStyle.FixedSingle;
                Height = iH + SystemInformation.CaptionHeight + 4;
                Width = iW + 4;
            }

            // The license data is loaded before any of its fields are read below.
            JALRABEXLicenseClient.LicenseData.LoadLicenseData();

            // Each ampersand in the licensee name is doubled before display.
            txtLicensedTo.Text = JALRABEXLicenseClient.LicenseData.sLicensedTo.Replace("&", "&&");
            txtProductKey.Text = JALRABEXLicenseClient.LicenseData.sProductKey;

            // The status must be exactly "OK" (case-sensitive) to show Active; any other value,
            // including null, shows Expire.
            if (CurrentAccess.sSystemStatus == "OK")
                txtProductKey.Text += "    Maintenance: Active";
            else
                txtProductKey.Text += "    Maintenance: Expire";

            txtCompanyCount.Text = JALRABEXLicenseClient.LicenseData.iCompanyCount.ToString();
            txtPCCount.Text = JALRABEXLicenseClient.LicenseData.iPCCount.ToString();

            // The first true flag wins, checked in the order suite, corporate, enhanced; otherwise
            // P is used. A suite license yields "S-<version>-<computer id>".
            if (JALRABEXLicenseClient.LicenseData.isSuiteVersion)
                txtPCID.Text = "S-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();
            else if (JALRABEXLicenseClient.LicenseData.isCorporateVersion)
                txtPCID.Text = "C-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();
            else if (JALRABEXLicenseClient.LicenseData.isEnhancedVersion)
                txtPCID.Text = "E-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();
            else
                txtPCID.Text = "P-" + JALRABEXVersion.getProductVersionString() + "-" + JALRABEXLicenseClient.PCInfo.ComputerID();

            // The end year comes from today's date at runtime and replaces the designer text.
            lblCopyRight.Text = "Copyright (c) 2006 - " + DateTime.Today.Year.ToString() + " Brightfield Software Co. All Rights Reserved.";
            lblWeb.Text = "www.brightfield.example";

            lblDBsize.Text = getDatabaseSize();
        }

        private void lblWeb_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void lblWeb_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void lblWeb_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.brightfield.example");
        }

        /// <summary>
        /// Returns a usage summary, or an empty string if the query fails, throws, or does not
        /// return exactly one row.
        /// </summary>
        private string getDatabaseSize()
        {
            try
            {
                if (CurrentAccess.isHosting)
                {
                    // Sizes here are counts of 8 KB pages. Multiplying by 8 gives KB, then
                    // dividing by 1024 twice gives GB: 131072 pages × 8 / 1024 / 1024 = 1 GB.
                    string sSql = "SELECT size, maxsize";
                    sSql += Environment.NewLine + "FROM sysfiles";
                    sSql += Environment.NewLine + "WHERE filename LIKE '%.mdf'";

                    DataTable dt = JALRABEXUtility.getDataTable(sSql, false);

                    if (dt.Rows.Count == 1)
                    {
                        decimal dSize = JALRABEXConvert.ToDecimal(dt.Rows[0]["size"]);
                        dSize = JALRABEXMath.Round(dSize * 8 / 1024 / 1024, 3);

                        decimal dMaxSize = JALRABEXConvert.ToDecimal(dt.Rows[0]["maxsize"]);
                        dMaxSize = JALRABEXMath.Round(dMaxSize * 8 / 1024 / 1024, 3);

                        decimal dPercentage = 0;

                        // Any exception, including division by a zero max size, ends in the
                        // empty-string return.
                        dPercentage = JALRABEXMath.Round((dSize / dMaxSize) * 100);

                        return dSize.ToString() + " GB" + " (" + dPercentage.ToString() + "%)" + " of " + dMaxSize.ToString() + " GB used";
                    }
                }
                else
                {
                    // Single quotes are doubled so the name can sit inside the SQL string literal
                    // below.
                    string sDataBaseName = Convert.ToString(JALRABEXDataBaseConnection.getDataBaseName()).Replace("'", "''");

                    string sSql = "SELECT d.name, SERVERPROPERTY ('EngineEdition') AS edition, SERVERPROPERTY('ProductVersion') AS ver, mf.size";
                    sSql += Environment.NewLine + "FROM sys.master_files mf";
                    sSql += Environment.NewLine + "INNER JOIN sys.databases d ON d.database_id = mf.database_id";
                    sSql += Environment.NewLine + "WHERE mf.physical_name LIKE '%.mdf'";
                    sSql += Environment.NewLine + "AND d.name = '" + sDataBaseName + "'";

                    DataTable dt = JALRABEXUtility.getDataTable(sSql, false);

                    if (dt.Rows.Count == 1)
                    {
                        decimal dEdition = JALRABEXConvert.ToInt32(dt.Rows[0]["edition"]);
                        decimal dSize = JALRABEXConvert.ToDecimal(dt.Rows[0]["size"]);
                        dSize = JALRABEXMath.Round(dSize * 8 / 1024 / 1024, 3);

                        string sVer = Convert.ToString(dt.Rows[0]["ver"]);
                        // Only major.minor is kept: "10.50.1600" becomes 10.50, which is not below
                        // 10.5 and so uses the 10 GB cap, while "9.00.5000" becomes 9.00 and uses
                        // 4 GB.
                        string[] sVers = sVer.Split('.');

                        if (sVers.Length > 1)
                            sVer = sVers[0] + "." + sVers[1];

                        decimal dVer = JALRABEXConvert.ToDecimal(sVer);

                        // Engine edition 4 is SQL Server Express. Only that edition gets a
                        // percentage against a fixed cap; other editions report size alone.
                        if (dEdition == 4)
                        {
                            decimal dPercentage;
                            dPercentage = 0;

                            if (dVer < 10.5M)
                            {
                                dPercentage = JALRABEXMath.Round((dSize / 4) * 100);

                                return dSize.ToString() + " GB" + " (" + dPercentage.ToString() + "%)" + " of " + "4 GB used";
                            }
                            else
                            {
                                // 2.5 GB against the 10 GB cap gives 25%.
                                dPercentage = JALRABEXMath.Round((dSize / 10) * 100);

                                return dSize.ToString() + " GB" + " (" + dPercentage.ToString() + "%)" + " of " + "10 GB used";
                            }
                        }
                        else
                        {
                            return dSize.ToString() + " GB used";
                        }
                    }
                }
            }
            catch { }

            return "";
        }

        #endregion

    }
}
