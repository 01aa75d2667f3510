/*
 * Answers licensing questions from an encrypted licence and from per-PC seat rows, both read
 * through the public connection. LicenseData decrypts the licence XML into the static mLicense on
 * first access, and every property reads from that cached document through Tag. A changed licence
 * is therefore seen only after LoadLicenseData or getLicenceInfo(true) runs again. Seat questions
 * go through PCRecord, which decrypts all jalrabexLicensePC rows on every call, and Save writes
 * one row back. PCInfo.ComputerID supplies the key that seats are matched on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Xml;

namespace JALRABEX.Utility
{
    /// <summary>
    /// What this installation is licensed for, read from the licence the registration writes
    /// (jalrabexLicense.sLicenseData, an encrypted &lt;License&gt; document, see
    /// JALRABEXLicenseServer.createLicenseData), and the PC seats registered against it
    /// (jalrabexLicensePC). It only reads what is stored: without a licence row every module is
    /// off and every count is 0.
    /// </summary>
    public static class JALRABEXLicenseClient
    {
        public static class LicenseData
        {
            /// <summary>
            /// The field is null until the first read. After a failed or empty load it holds an
            /// empty document, so later reads return "" rather than trying again.
            /// </summary>
            private static XmlDocument mLicense;

            private static XmlDocument License
            {
                get
                {
                    // The licence loads at most once here, because any completed call leaves
                    // mLicense non-null.
                    if (mLicense == null) LoadLicenseData();
                    return mLicense;
                }
            }

            /// <summary>
            /// Reads the licence from the database again. False when there is none or it cannot be read.
            /// </summary>
            public static bool LoadLicenseData()
            {
                // This is set before the try, so when there is no licence row (Read returns false)
                // the cache is still an empty, non-null document.
                mLicense = new XmlDocument();
                try
                {
                    BusinessLayer.License license = new BusinessLayer.License(CurrentAccess.cnPublic);
                    license.Open(false);
                    if (!license.Read()) return false;
                    mLicense.LoadXml(JALRABEXEncrypt.Decrypt(license.sLicenseData));
                    return true;
                }
                catch
                {
                    // A decrypt or parse failure also leaves an empty document, so every Tag reads
                    // "" and every Yes is false.
                    mLicense = new XmlDocument();
                    return false;
                }
            }

            private static string Tag(string sName)
            {
                XmlNodeList list = License.GetElementsByTagName(sName);
                // This takes the first element of that name anywhere in the document, trimmed, so
                // a nested or repeated tag resolves to the first one in document order.
                return list.Count == 0 ? "" : list[0].InnerText.Trim();
            }

            private static bool Yes(string sName)
            {
                // The comparison is case-sensitive, so only exactly "Yes" turns a flag on. Values
                // such as "yes" or "YES" read as false.
                return Tag(sName) == "Yes";
            }

            public static string sLicensedTo { get { return Tag("Name"); } }
            public static string sProductKey { get { return Tag("Key"); } }
            public static int iCompanyCount { get { return JALRABEXConvert.ToInt32(Tag("CompanyLicense")); } }
            public static int iPCCount { get { return JALRABEXConvert.ToInt32(Tag("PCLicense")); } }
            public static bool isConcurrentLogin { get { return Yes("ConcurrentLogin"); } }
            public static bool isEnhancedVersion { get { return Yes("EnhancedVersion"); } }
            public static bool isCorporateVersion { get { return Yes("CorporateVersion"); } }
            public static bool isSuiteVersion { get { return Yes("SuiteVersion"); } }
            public static bool hasRecurModule { get { return Yes("RecurModule"); } }
            public static bool hasBatchPrintModule { get { return Yes("BatchPrint"); } }
            public static bool hasArchiveModule { get { return Yes("Archive"); } }
            public static bool hasImportDetailModule { get { return Yes("Import"); } }
            public static bool hasMultiPriceModule { get { return Yes("Price"); } }
            public static bool hasCRMModule { get { return Yes("CRM"); } }
            public static bool hasF5SubmitModule { get { return Yes("GST"); } }
            public static bool hasDataMolino { get { return Yes("Molino"); } }
            public static bool hasCSSubmitModule { get { return Yes("FormCS"); } }
            public static bool hasMultiUOM { get { return Yes("MultiUOM"); } }

            /// <summary>
            /// The licence's country; a licence without one is Singapore's.
            /// </summary>
            public static string getSystemCountry()
            {
                string sCountry = Tag("Country");
                // A present but blank Country tag also trims to "", so it gives "SG" as well.
                return sCountry == "" ? "SG" : sCountry;
            }

            /// <summary>
            /// "version|db version|licensed to|product key|" as the licence server expects it, or ""
            /// when nothing is licensed. With isReload the licence is read from the database first.
            /// </summary>
            public static string getLicenceInfo(bool isReload)
            {
                if (isReload) LoadLicenseData();
                // With no product key the version string is not built, and callers get "".
                if (sProductKey == "") return "";
                return JALRABEXVersion.getProductVersion() + "|" + JALRABEXVersion.getDataBaseVersion() + "|" + sLicensedTo + "|" + sProductKey + "|";
            }

            /// <summary>
            /// A new company may be created only while fewer companies exist than are licensed.
            /// </summary>
            public static bool isAllowCreateCompany()
            {
                try
                {
                    // This counts every company row. For example, 3 companies with CompanyLicense
                    // 3 gives 3 < 3, which is false. If the query fails, the method returns false,
                    // so creation is refused.
                    DataTable dt = JALRABEXUtility.getDataSet("SELECT COUNT(*) FROM jalrabexCompany", false).Tables[0];
                    return JALRABEXConvert.ToInt32(dt.Rows[0][0]) < iCompanyCount;
                }
                catch
                {
                    return false;
                }
            }

            public static int iUsedPCCount
            {
                get
                {
                    int i = 0;
                    // Each call decrypts every seat row. Rows that ReadAll could not parse are
                    // left out, so they take no seat.
                    foreach (PCRecord pc in PCRecord.ReadAll())
                        if (pc.isRegistered) i++;
                    return i;
                }
            }

            /// <summary>
            /// Registers the PC on a free seat. Refused when every licensed seat is taken or the PC
            /// has used its PCInfo.iMaxRegister registrations.
            /// </summary>
            public static bool AddPCID(string sPCID)
            {
                try
                {
                    // The seat check runs before the PC's own state is looked at. When all seats
                    // are used, even an already registered PC gets false. For example, with
                    // PCLicense 2 and 2 registered PCs, every call is refused.
                    if (iUsedPCCount >= iPCCount) return false;
                    // An unknown PC gets a new record with iId -1, which makes Save insert a row.
                    PCRecord pc = PCRecord.Find(sPCID) ?? new PCRecord { sPCID = sPCID };
                    if (pc.isRegistered) return true;
                    // The count goes up on every registration, and RemovePCID never lowers it. For
                    // example, a PC at count 2 registers and reaches 3. After it is removed, its
                    // next AddPCID returns false.
                    if (pc.iCount >= PCInfo.iMaxRegister) return false;
                    pc.iCount++;
                    pc.isRegistered = true;
                    pc.Save();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Frees the PC's seat; its registration count is kept.
            /// </summary>
            public static bool RemovePCID(string sPCID)
            {
                try
                {
                    PCRecord pc = PCRecord.Find(sPCID);
                    // An unknown PC or one whose seat is already free returns false, and nothing
                    // is written.
                    if (pc == null || !pc.isRegistered) return false;
                    pc.isRegistered = false;
                    pc.Save();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Writes CurrentAccess.sRegConfig: a RegConfig document holding this PC's ID.
            /// </summary>
            public static void createRegConfig()
            {
                XmlDocument xmlConfig = new XmlDocument();
                // The declaration is appended before the root so that it comes first in the saved
                // file.
                xmlConfig.AppendChild(xmlConfig.CreateXmlDeclaration("1.0", "UTF-8", null));
                XmlElement xmlRoot = xmlConfig.CreateElement("RegConfig");
                xmlConfig.AppendChild(xmlRoot);
                XmlElement xmlPCID = xmlConfig.CreateElement("PCID");
                xmlPCID.InnerText = PCInfo.ComputerID();
                xmlRoot.AppendChild(xmlPCID);
                // The folder is created if it is missing. Save then overwrites any existing file
                // at that path.
                Directory.CreateDirectory(Path.GetDirectoryName(CurrentAccess.sRegConfig));
                xmlConfig.Save(CurrentAccess.sRegConfig);
                JALRABEXUtility.setFilePermission(CurrentAccess.sRegConfig);
            }
        }

        public static class PCInfo
        {
            /// <summary>
            /// How often one PC may be registered ("One PC is only allow to register 3 times").
            /// </summary>
            public const int iMaxRegister = 3;

            /// <summary>
            /// The operating system's serial number, install date and machine name, as the updater
            /// computes it (TorreDex NorsaVexManagementClass.getComputerID), plus the profile argument.
            /// </summary>
            public static string ComputerID()
            {
                string serial = string.Empty;
                ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Only the first operating-system instance is read. InstallDate is a WMI
                    // datetime string, and its first 14 characters keep the date and time to the
                    // second while dropping fractions and offset. If there is no instance, the ID
                    // is only the profile argument.
                    serial = mo.Properties["SerialNumber"].Value.ToString() + "-" + mo.Properties["InstallDate"].Value.ToString().Substring(0, 14) + "-" + Environment.MachineName;
                    break;
                }
                // The ID is uppercased before the profile argument is appended unchanged. As a
                // result, one machine run with different profile arguments is matched as different
                // PCs.
                return serial.Trim().ToUpper() + CurrentAccess.sProfileArgs;
            }

            public static bool isRegistered()
            {
                PCRecord pc = PCRecord.Find(ComputerID());
                return pc != null && pc.isRegistered;
            }

            public static bool isAllowRegister()
            {
                PCRecord pc = PCRecord.Find(ComputerID());
                // This does not check free seats. A PC never seen before may register, and a known
                // PC may register while its count is below 3, whether or not it is registered now.
                return pc == null || pc.iCount < iMaxRegister;
            }
        }

        /// <summary>
        /// One jalrabexLicensePC row: sLicenseData is the encrypted
        /// &lt;LicensePC&gt;&lt;PCID/&gt;&lt;Count/&gt;&lt;Registered/&gt;&lt;/LicensePC&gt;.
        /// </summary>
        private class PCRecord
        {
            /// <summary>
            /// -1 marks a record not yet stored. Save inserts such a record and updates existing
            /// ones by primary key.
            /// </summary>
            public int iId = -1;
            public string sPCID;
            public int iCount;
            public bool isRegistered;

            public static List<PCRecord> ReadAll()
            {
                List<PCRecord> list = new List<PCRecord>();
                BusinessLayer.LicensePC rows = new BusinessLayer.LicensePC(CurrentAccess.cnPublic);
                // No filter is set, so every seat row is read.
                rows.WhereFilter = BusinessLayer.LicensePCDC.WhereFilters.None;
                rows.Open(false);
                while (rows.Read())
                {
                    // A row that fails to decrypt, or lacks PCID, Count or Registered, throws
                    // inside this block. It is dropped from the list without any report, and
                    // reading continues.
                    try
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(JALRABEXEncrypt.Decrypt(rows.sLicenseData));
                        list.Add(new PCRecord
                        {
                            iId = rows.iLicensePC_id,
                            sPCID = xml.SelectSingleNode("/LicensePC/PCID").InnerText,
                            iCount = JALRABEXConvert.ToInt32(xml.SelectSingleNode("/LicensePC/Count").InnerText),
                            isRegistered = xml.SelectSingleNode("/LicensePC/Registered").InnerText == "Yes"
                        });
                    }
                    catch { }
                }
                return list;
            }

            public static PCRecord Find(string sPCID)
            {
                // The match is exact and case-sensitive. If several rows share a PCID, the first
                // one read is returned.
                return ReadAll().Find(pc => pc.sPCID == sPCID);
            }

            public void Save()
            {
                XmlDocument xml = new XmlDocument();
                XmlElement root = xml.CreateElement("LicensePC");
                xml.AppendChild(root);
                root.AppendChild(xml.CreateElement("PCID")).InnerText = sPCID;
                root.AppendChild(xml.CreateElement("Count")).InnerText = iCount.ToString();
                // Registered is stored as "Yes" or "No", and ReadAll treats only "Yes" as
                // registered.
                root.AppendChild(xml.CreateElement("Registered")).InnerText = isRegistered ? "Yes" : "No";

                // The row object is built fresh, so an update writes only the fields set below,
                // together with the re-encrypted data.
                BusinessLayer.LicensePC row = new BusinessLayer.LicensePC(CurrentAccess.cnPublic);
                row.sLicenseData = JALRABEXEncrypt.Encrypt(xml.OuterXml);
                row.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                row.sLastUpdate_id = CurrentAccess.sUserId;
                // A new row gets insert stamps copied from the update stamps and starts its
                // concurrency value at 1.
                if (iId < 0)
                {
                    row.dtInsert_dt = row.dtLastUpdate_dt;
                    row.sInsert_id = row.sLastUpdate_id;
                    row.iConcurrency_id = 1;
                    row.Insert();
                }
                else
                    row.UpdateByPK(iId);
            }
        }
    }
}
