/*
 * Company-level helpers for the desktop client, all working through the shared CurrentAccess state
 * (public connection, company code, user id, config path, buffered period control). One group
 * compares data objects by reflection over their properties. Another group moves company pictures
 * between tables and out to disk. A third group indents XML text for display and copies cells
 * between grid rows. The rest seeds a new company by cloning the template company's layouts and
 * defaults into a caller's transaction, and decides which posting date a transaction may use given
 * the period lock.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Reflection;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility.DataGridViewCustomColumn;

namespace JALRABEX.Utility
{
    public partial class JALRABEXUtility
    {
        /// <summary>
        /// Compares the named key properties of two data objects by their ToString text. Every key
        /// must be found on both objects and match, so a key missing from either side counts as a
        /// mismatch. An empty key list returns false rather than true.
        /// </summary>
        public static bool isSameKey(ISCDDC objFrom, ISCDDC objTo, params string[] sKeyFields)
        {
            if (sKeyFields.Length == 0) { return false; }

            bool isSameKeyFound = true;

            Type TobjFrom = objFrom.GetType();
            Type TobjTo = objTo.GetType();
            PropertyInfo[] PropertyFrom = TobjFrom.GetProperties();
            PropertyInfo[] PropertyTo = TobjTo.GetProperties();

            // Stops at the first key that fails, so later keys are not read once the answer is
            // false.
            for (int j = 0; j < sKeyFields.Length; j++)
            {
                string sValue1 = null;
                string sValue2;

                // Property lookup is by exact, case-sensitive name; the first property with that
                // name is used.
                for (int i = 0; i < PropertyFrom.Length; i++)
                {
                    PropertyInfo item = (PropertyInfo)PropertyFrom.GetValue(i);
                    if (item.Name == sKeyFields[j])
                    {
                        sValue1 = item.GetValue(objFrom, null).ToString();
                        break;
                    }
                }

                sValue2 = null;
                for (int i = 0; i < PropertyTo.Length; i++)
                {
                    PropertyInfo item = (PropertyInfo)PropertyTo.GetValue(i);
                    if (item.Name == sKeyFields[j])
                    {
                        sValue2 =  item.GetValue(objTo, null).ToString();
                        break;
                    }
                }

                // A null text here means the key was not found on that object, which is treated
                // the same as unequal values.
                if (sValue1 != null && sValue2 != null && sValue1 == sValue2) 
                { } 
                else 
                { isSameKeyFound = false; break; }
            }
            return isSameKeyFound;
        }

        /// <summary>
        /// Reports whether two data objects hold the same business values. Properties that describe
        /// data access, SQL filters, audit stamps and the first primary key field are skipped, so
        /// two rows differing only in id or timestamps compare equal. Any exception during the
        /// comparison gives false.
        /// </summary>
        public static bool compareDCObjSame(ISCDDC objOld, ISCDDC objNew)
        {
            try
            {
                Type TobjOld = objOld.GetType();
                Type TobjNew = objNew.GetType();
                PropertyInfo[] PropOld = TobjOld.GetProperties();
                PropertyInfo[] PropNew = TobjNew.GetProperties();

                foreach (PropertyInfo property in PropOld)
                {
                    if (property.Name == "DBSchemaName" || property.Name == "CancelDataset" ||
                        property.Name == "SelectFilter" || property.Name == "WhereFilter" || property.Name == "VALNOLIAWhereCustom" ||
                        property.Name == "OrderByFilter" || property.Name == "VALNOLIAOrderByCustom" || property.Name == "VALNOLIASelectCustom" ||
                        property.Name == "InsertFilter" || property.Name == "UpdateFilter" || property.Name == "DeleteFilter" ||
                        property.Name == "RowCountFilter" || property.Name == "UseAuditTracking" || property.Name == "PKFields" ||
                        property.Name == "PKValues" || property.Name == "NoAuditTrackList" || property.Name == "RowNumber" ||
                        property.Name == "RowAsXML" || property.Name == "TransType" || property.Name == "ModificationState" ||
                        property.Name == "PKGenerateType" || property.Name == "TableName" || property.Name == "ClassName" ||
                        property.Name == "TotalRows" || property.Name == "ConnectionString" || property.Name == "Connection" ||
                        property.Name == "Command" || property.Name == "CommandTimeout" || property.Name == "Transaction" ||
                        property.Name == "DataSet" || property.Name == "RowsAffected" || property.Name == "SQL" ||
                        property.Name == "PKGenerate" || property.Name == "UseISCDEncryption" || property.Name == "UseStoredProcs" ||
                        property.Name == "UseParameters" || property.Name == "isCompactDatabase")
                    {
                        continue;
                    }
                    // objOld.PKFields must have at least one entry; its first field is left out
                    // because a copied record gets a new key.
                    if (property.Name == "dtPostDate" || property.Name == "sInsert_id" || property.Name == "dtInsert_dt" || property.Name == "dtLastUpdate_dt"
                         || property.Name == "sLastUpdate_id" || property.Name == "iConcurrency_id" || property.Name == objOld.PKFields[0])
                    {
                        continue;
                    }

                    // A property of the old object with no same-named property on the new object
                    // is not compared at all and does not make the result false.
                    foreach (PropertyInfo PropertyNew in PropNew)
                    {
                        if (property.Name == PropertyNew.Name)
                        {
                            string snameOld = property.GetValue(objOld, null).ToString();
                            string snameNew = PropertyNew.GetValue(objNew, null).ToString();

                            // Properties whose names start with "dt" are compared by calendar day
                            // only: two values on the same day but at different times both become
                            // yyyy-MM-dd text and count as equal.
                            if (property.Name.Substring(0, 2) == "dt")
                            {
                                if (IsDateTime(snameOld)) { snameOld = JALRABEXConvert.ToDateTime(snameOld).ToString("yyyy-MM-dd"); }
                                if (IsDateTime(snameNew)) { snameNew = JALRABEXConvert.ToDateTime(snameNew).ToString("yyyy-MM-dd"); }
                            }

                            // The first differing property ends the whole comparison with false.
                            if (snameOld == snameNew) { break; } else { return false; }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Moves pictures from the old jalrabexCompanyPic table, which has four picture columns per
        /// row, into jalrabexCompanyPicture, one row per picture, and then empties the old table.
        /// Does nothing when the old table cannot be read or has no rows.
        /// </summary>
        public static void copyImageToNewTable()
        {
            //----- Convert Old Image Table To New One -----
            DataTable dt = getDataTable("SELECT * FROM jalrabexCompanyPic", false);

            if (dt == null) { return; }
            if (dt.Rows.Count == 0) { return; }

            CompanyPicture BOpic = new CompanyPicture(CurrentAccess.cnPublic);
            byte[] pic;

            foreach (DataRow row in dt.Rows)
            {
                // Each non-null column becomes its own picture row, coded CompanyImage1 to
                // CompanyImage4 by column position.
                if (row["imgPicture1"] is System.DBNull == false)
                {
                    pic = (byte[])row["imgPicture1"];
                    // addNewImage rethrows insert failures, so an error here leaves this method
                    // before the DELETE below and the old rows stay in place.
                    addNewImage(BOpic, "CompanyImage1", pic);
                }
                if (row["imgPicture2"] is System.DBNull == false)
                {
                    pic = (byte[])row["imgPicture2"];
                    addNewImage(BOpic, "CompanyImage2", pic);
                }
                if (row["imgPicture3"] is System.DBNull == false)
                {
                    pic = (byte[])row["imgPicture3"];
                    addNewImage(BOpic, "CompanyImage3", pic);
                }
                if (row["imgPicture4"] is System.DBNull == false)
                {
                    pic = (byte[])row["imgPicture4"];
                    addNewImage(BOpic, "CompanyImage4", pic);
                }
            }

            //---------- Delete Old Image Table ----------
            SqlCommand cmd = new SqlCommand("DELETE FROM jalrabexCompanyPic", CurrentAccess.cnPublic);

            // A failed delete is only shown to the user; the copied pictures remain in the new
            // table.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, "");
            }
        }
        /// <summary>
        /// Inserts one picture row for the current company and then writes the bytes into it. The
        /// same CompanyPicture object is reused across calls, so every field it needs is set again
        /// on each call before Insert.
        /// </summary>
        private static void addNewImage(CompanyPicture BOpic, string sCode, byte[] pic)
        {

            BOpic.sCompanyCode = CurrentAccess.sCompanyCode;
            BOpic.sPictureCode = sCode;
            BOpic.iConcurrency_id = 1;
            BOpic.dtInsert_dt = JALRABEXDate.NowFormatted();
            BOpic.sInsert_id = CurrentAccess.sUserId;
            BOpic.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOpic.sLastUpdate_id = CurrentAccess.sUserId;

            // Insert runs first because the UPDATE below needs the id that this insert leaves in
            // iPicture_id.
            BOpic.Insert();

            // The bytes go in through the @Pic parameter rather than being built into the SQL
            // text.
            String sql = "UPDATE jalrabexCompanyPicture SET imgPicture = @Pic WHERE iPicture_id = " + BOpic.iPicture_id;
            SqlCommand cmd = new SqlCommand(sql, CurrentAccess.cnPublic);

            //----- Image To DataBase -----
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            cmd.Parameters.AddWithValue("@Pic", pic);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, "");
                // Rethrown after the message so the caller can stop before it removes the source
                // data.
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the CompanyImage folder under the config path from the pictures stored for the
        /// current company, writing each one as &lt;sPictureCode&gt;.jpg. Files from an earlier run
        /// are removed first, so the folder holds only the pictures the database has now.
        /// </summary>
        public static void loadCompanyImageFromSqlToFolder()
        {
            #region CreateFolder

            string sPath = CurrentAccess.sConfigPath;

            if (!Directory.Exists(sPath)) { Directory.CreateDirectory(sPath); }

            sPath = sPath + @"\CompanyImage";

            // The folder is deleted with all its contents and then created again.
            if (Directory.Exists(sPath)) { Directory.Delete(sPath, true); }

            // Spins until the deleted folder is no longer reported, so the CreateDirectory below
            // does not run while the deletion is still pending.
            while (Directory.Exists(sPath)) { }

            Directory.CreateDirectory(sPath);

            #endregion

            var sPathJpg = "";
            // Apostrophes in the company code are doubled so the value stays inside the quoted SQL
            // literal; a null code is searched as an empty string.
            DataTable dt = getDataTable("SELECT * FROM jalrabexCompanyPicture WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'", false);
            Byte[] pic;

            foreach (DataRow row in dt.Rows)
            {
                // Rows with no stored picture are skipped and produce no file.
                if (row["imgPicture"] is System.DBNull == true) { continue; }

                // sPictureCode becomes the file name, so two rows with the same code write to the
                // same file and the later row wins.
                sPathJpg = sPath + @"\" + row["sPictureCode"] + ".jpg";
                pic = (byte[])row["imgPicture"];

                // Zero-length blobs are skipped: they hold no picture. The bytes are written as
                // they are (GDI+ under Mono takes no '\' paths).
                if (pic.Length > 0)
                {
                    File.WriteAllBytes(sPathJpg, pic);
                }
            }
        }
        #region "Clear Context Menu Strip"

        /// <summary>
        /// Walks a control tree and gives each ccTextBox or ComboBox that has no context menu an
        /// empty ContextMenuStrip. A menu already assigned is kept.
        /// </summary>
        public static void clearContextMenuStrip(Control control)
        {
            if (control is ccTextBox || control is ComboBox)
            {
                if (control.ContextMenuStrip == null) { control.ContextMenuStrip = new ContextMenuStrip(); }
            }
            else
            {
                // Recursion only goes into controls that are not text boxes or combo boxes, so
                // children of a matched control are not visited.
                foreach (Control subControl in control.Controls) { clearContextMenuStrip(subControl); }
            }
        }

        #endregion

        #region "Format XML String"

        /// <summary>
        /// Re-indents an XML document for display by loading it, writing it indented into a memory
        /// stream and reading the text back. Input that does not parse shows a message and returns
        /// an empty string.
        /// </summary>
        public static string IndentXMLLicence(string xml)
        {
            string XMLResult = xml;
            string FormattedXML = String.Empty;

            MemoryStream MStream = new MemoryStream();
            XmlTextWriter XmlWriter = new XmlTextWriter(MStream, System.Text.Encoding.Unicode);
            XmlDocument XmlDoc = new XmlDocument();
            // With no resolver, external references in the XML are not fetched while loading.
            XmlDoc.XmlResolver = null;

            try
            {
                XmlDoc.LoadXml(XMLResult);
                XmlWriter.Formatting = Formatting.Indented;
                XmlDoc.WriteContentTo(XmlWriter);
                XmlWriter.Flush();
                MStream.Seek(0, SeekOrigin.Begin);

                StreamReader Reader = new StreamReader(MStream);
                FormattedXML = Reader.ReadToEnd();
                return FormattedXML;
            }
            catch (Exception)
            {
                JALRABEXMessageBox.Show("Not a vaild XML!");
                return string.Empty;
            }
        }

        /// <summary>
        /// Same as IndentXMLLicence but also accepts fragments. Text that does not start with an
        /// XML declaration is wrapped in a temporary root element so that several top-level
        /// elements can be parsed. xml must not be null, because Trim runs before the try.
        /// </summary>
        public static string IndentXMLString(string xml)
        {
            string XMLResult = xml;
            string FormattedXML = String.Empty;
            if (!xml.Trim().StartsWith("<?xml")) { XMLResult = "<XMLINDENTXML>" + XMLResult + "</XMLINDENTXML>"; }

            MemoryStream MStream = new MemoryStream();
            XmlTextWriter XmlWriter = new XmlTextWriter(MStream, System.Text.Encoding.Unicode);
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.XmlResolver = null;

            try
            {
                XmlDoc.LoadXml(XMLResult);
                XmlWriter.Formatting = Formatting.Indented;
                XmlDoc.WriteContentTo(XmlWriter);
                XmlWriter.Flush();
                MStream.Seek(0, SeekOrigin.Begin);

                StreamReader Reader = new StreamReader(MStream);
                FormattedXML = Reader.ReadToEnd();
                // Example: "<a/><b/>" is wrapped, written as "<XMLINDENTXML>", "  <a />", "  <b
                // />", "</XMLINDENTXML>" on separate lines, and these replaces drop the wrapper
                // lines, leaving the two child lines with the indentation they had under the
                // wrapper.
                FormattedXML = FormattedXML.Replace("<XMLINDENTXML>" + Environment.NewLine, "").Replace(Environment.NewLine + "</XMLINDENTXML>", "");
                return FormattedXML;
            }
            catch (Exception)
            {
                JALRABEXMessageBox.Show("Not a vaild XML!");
                return string.Empty;
            }
        }

        #endregion

        #region "Copy Grid Cell"
        /// <summary>
        /// Finds the row to copy into (iNew) and the row to copy from (iOld). iNew is the grid's
        /// current row, or iRow when there is none. iOld is the nearest row above iNew whose
        /// DetailItem is not a remark item. It ends at -1 when every row above is a remark or iNew
        /// is the first row, so callers must check it before indexing.
        /// </summary>
        public static void getRowsToCopy(DataGridView dgv, int iRow, out int iNew, out int iOld)
        {
            if (dgv.CurrentRow == null) { iNew = iRow; } else { iNew = dgv.CurrentRow.Index; }

            iOld = iNew - 1;
            // Example: current row 5, rows 4 and 3 hold remark items, row 2 does not, so iOld
            // becomes 2.
            while (iOld >= 0)
            {
                if (isItemRemark(JALRABEXCombobox.GetSelectedValueString(((ccComboBoxCell)dgv.Rows[iOld].Cells["DetailItem"])))) { iOld = iOld - 1; } else { break; }
            }
        }

        /// <summary>
        /// Copies the named columns from rowOld into rowNew. Every name must be a column of both
        /// rows.
        /// </summary>
        public static void CopyGrdCell(DataGridViewRow rowNew, DataGridViewRow rowOld, params string[] sCols)
        {
            foreach (string sColName in sCols)
            {
                DataGridViewCell objNew = rowNew.Cells[sColName];
                DataGridViewCell objOld = rowOld.Cells[sColName];

                // Combo box cells are copied through their selected value rather than Value, so
                // the new cell is set by the same selection call the combo boxes use elsewhere.
                if (objNew is ccComboBoxCell)
                {
                    JALRABEXCombobox.SetSelectedValue(((ccComboBoxCell)objNew), JALRABEXCombobox.GetSelectedValueString(((ccComboBoxCell)objOld)));
                }
                else
                {
                    objNew.Value = objOld.Value;
                }
            }
        }

        #endregion

        #region "Insert New Company Layout"

        /// <summary>
        /// Queues, in tran, a copy of every document layout of the template company under the new
        /// company code sCompany. Each copy gets fresh insert and update stamps and concurrency id
        /// 1. Nothing is saved here; the rows are written only when the caller runs the
        /// transaction.
        /// </summary>
        public static void insertNewCompanyLayout(VALNOLIATransaction tran, string sCompany)
        {
            string sUserId = CurrentAccess.sUserId;
            string sInsertDt = JALRABEXDate.NowFormatted();

            //get the one and only company in the database
            Company BOCompany = new Company(CurrentAccess.cnPublic);
            BOCompany.Open(false);

            string sCompanyCode = "";
            // When no company row can be read, the code stays empty, so the layouts stored under
            // company code '' are used as the template.
            if (BOCompany.Read()) { sCompanyCode = BOCompany.sCompanyCode; } else { sCompanyCode = ""; }

            //clone these suckers, as if i dont Add() it, it gets disposed at the end of the foreach loop
            DocuLayout BOdocuLayout;

            DocuLayout BOdocuLayout1 = new DocuLayout(CurrentAccess.cnPublic);
            BOdocuLayout1.WhereFilter = DocuLayout.WhereFilters.sCompanyCode;
            BOdocuLayout1.sCompanyCode = sCompanyCode;
            BOdocuLayout1.Open(false);


            // One clone per template layout; the clone is retargeted to sCompany and marked for
            // insert so it is added rather than updating the template row.
            while (BOdocuLayout1.Read())
            {
                BOdocuLayout = new DocuLayout(CurrentAccess.cnPublic);
                CloneDCObj(BOdocuLayout1, BOdocuLayout);

                BOdocuLayout.sCompanyCode = sCompany;
                BOdocuLayout.TransType = VALNOLIATransTypeEnum.Insert;
                BOdocuLayout.dtInsert_dt = sInsertDt;
                BOdocuLayout.sInsert_id = sUserId;
                BOdocuLayout.dtLastUpdate_dt = sInsertDt;
                BOdocuLayout.sLastUpdate_id = sUserId;
                BOdocuLayout.iConcurrency_id = 1;

                tran.Add(BOdocuLayout);
            }
        }

        /// <summary>
        /// Queues one Default row for the new company. When the template company has a Default row
        /// it is cloned and only its invoice title and tax entries are changed. Otherwise a new
        /// Default is filled with English document titles and layout properties. In both cases the
        /// invoice is titled "Tax Invoice" for a GST-registered company and "Invoice" otherwise.
        /// </summary>
        public static void insertNewCompanyDefault(VALNOLIATransaction tran, string sCompany, bool isGSTRegistered)
        {
            //get the one and only company in the database
            Company BOCompany = new Company(CurrentAccess.cnPublic);
            BOCompany.Open(false);

            string sCompanyCode = "";
            if (BOCompany.Read()) { sCompanyCode = BOCompany.sCompanyCode; } else { sCompanyCode = ""; }

            //clone these suckers, as if i dont Add() it, it gets disposed at the end of the foreach loop
            Default BOdefault = new Default(CurrentAccess.cnPublic);

            Default BOdefault1 = new Default(CurrentAccess.cnPublic);
            BOdefault1.WhereFilter = Default.WhereFilters.sCompanyCode;
            BOdefault1.sCompanyCode = sCompanyCode;
            BOdefault1.Open(false);

            if (BOdefault1.Read())
            {
                BOdefault = new Default(CurrentAccess.cnPublic);
                CloneDCObj(BOdefault1, BOdefault);

                // Only the invoice settings depend on GST registration; the other cloned titles
                // and properties are kept as they are in the template.
                if (isGSTRegistered)
                {
                    BOdefault.sIVDocuTitle = "Tax Invoice";
                }
                else
                {
                    //Set Invoice Default
                    BOdefault.sIVDocuTitle = "Invoice";

                    //Delete Default Tax properties
                    if (BOdefault.sIVOtherProperties.Contains("<DefaultTax>"))
                    {
                        // The range runs from the first <DefaultTax> to the end of the first
                        // </DefaultTax>. Example: "<P><DefaultTax>SR</DefaultTax><X/></P>" becomes
                        // "<P><X/></P>". Replace then removes every occurrence of that exact text.
                        int iStartIndex = BOdefault.sIVOtherProperties.IndexOf("<DefaultTax>");
                        int iEndIndex = BOdefault.sIVOtherProperties.IndexOf("</DefaultTax>") + "</DefaultTax>".Length;
                        string sToDelete = BOdefault.sIVOtherProperties.Substring(iStartIndex, iEndIndex - iStartIndex);
                        BOdefault.sIVOtherProperties = BOdefault.sIVOtherProperties.Replace(sToDelete, "");
                    }

                    // Same removal for the WarningTax element, so a company without GST
                    // registration starts with no default or warning tax in its invoice
                    // properties.
                    if (BOdefault.sIVOtherProperties.Contains("<WarningTax>"))
                    {
                        int iStartIndex = BOdefault.sIVOtherProperties.IndexOf("<WarningTax>");
                        int iEndIndex = BOdefault.sIVOtherProperties.IndexOf("</WarningTax>") + "</WarningTax>".Length;
                        string sToDelete = BOdefault.sIVOtherProperties.Substring(iStartIndex, iEndIndex - iStartIndex);
                        BOdefault.sIVOtherProperties = BOdefault.sIVOtherProperties.Replace(sToDelete, "");
                    }
                }
            }
            else
            {
                //set document title (basically in English, Upgrade 8)
                BOdefault.sQODocuTitle = "Quotation";
                BOdefault.sDODocuTitle = "Delivery Order";
                BOdefault.sPIDocuTitle = "Profoma Invoice";

                if (isGSTRegistered)
                {
                    BOdefault.sIVDocuTitle = "Tax Invoice";
                }
                else
                {
                    //Set Invoice Default
                    BOdefault.sIVDocuTitle = "Invoice";

                    //Delete Default Tax properties
                    if (BOdefault.sIVOtherProperties.Contains("<DefaultTax>"))
                    {
                        int iStartIndex = BOdefault.sIVOtherProperties.IndexOf("<DefaultTax>");
                        int iEndIndex = BOdefault.sIVOtherProperties.IndexOf("</DefaultTax>") + "</DefaultTax>".Length;
                        string sToDelete = BOdefault.sIVOtherProperties.Substring(iStartIndex, iEndIndex - iStartIndex);
                        BOdefault.sIVOtherProperties = BOdefault.sIVOtherProperties.Replace(sToDelete, "");
                    }

                    if (BOdefault.sIVOtherProperties.Contains("<WarningTax>"))
                    {
                        int iStartIndex = BOdefault.sIVOtherProperties.IndexOf("<WarningTax>");
                        int iEndIndex = BOdefault.sIVOtherProperties.IndexOf("</WarningTax>") + "</WarningTax>".Length;
                        string sToDelete = BOdefault.sIVOtherProperties.Substring(iStartIndex, iEndIndex - iStartIndex);
                        BOdefault.sIVOtherProperties = BOdefault.sIVOtherProperties.Replace(sToDelete, "");
                    }
                }

                BOdefault.sDNDocuTitle = "Debit Note";
                BOdefault.sCNDocuTitle = "Credit Note";
                BOdefault.sRVDocuTitle = "Official Receipt";
                BOdefault.sPODocuTitle = "Purchase Invoice";
                BOdefault.sRODocuTitle = "Receive Order";
                BOdefault.sSIDocuTitle = "Supplier Invoice";
                BOdefault.sSDDocuTitle = "Supplier Debit Note";
                BOdefault.sSCDocuTitle = "Supplier Credit Note";
                BOdefault.sPVDocuTitle = "Payment Voucher";
                BOdefault.sPCDocuTitle = "Petty Cash";
                // The statement of account prints with the SOA layout of the seed (jalrabexDocuLayout of company '').
                BOdefault.sSOADocuProperties = "<Properties><Layout>SOA</Layout></Properties>";
                // The sales documents print with the STD layouts of the seed.
                BOdefault.sQODocuProperties = BOdefault.sPIDocuProperties = BOdefault.sDODocuProperties = BOdefault.sIVDocuProperties =
                    BOdefault.sDNDocuProperties = BOdefault.sCNDocuProperties = BOdefault.sRVDocuProperties = "<Properties><Layout>STD</Layout></Properties>";
            }

            // These stamps are applied to whichever object was filled above, cloned or new, so the
            // row always goes in as a new insert under sCompany.
            BOdefault.sCompanyCode = sCompany;
            BOdefault.TransType = VALNOLIATransTypeEnum.Insert;
            BOdefault.dtInsert_dt = JALRABEXDate.NowFormatted();
            BOdefault.sInsert_id = CurrentAccess.sUserId;
            BOdefault.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOdefault.sLastUpdate_id = CurrentAccess.sUserId;
            BOdefault.iConcurrency_id = 1;

            tran.Add(BOdefault);
        }

        #endregion

        #region Insert New Company PeriodControl

        /// <summary>
        /// Queues the first period control row for a new company: close date sDate and lock type 0.
        /// With type 0, getPostDate refuses any date that falls inside the lock.
        /// </summary>
        public static void insertNewCompanyPeriodControl(VALNOLIATransaction tran, string sCompany, string sDate)
        {
            PeriodControl BOpc = new PeriodControl(CurrentAccess.cnPublic);

            BOpc.TransType = VALNOLIATransTypeEnum.Insert;
            BOpc.dtInsert_dt = JALRABEXDate.NowFormatted();
            BOpc.sInsert_id = CurrentAccess.sUserId;
            BOpc.sCompanyCode = sCompany;
            BOpc.dtCloseDate = sDate;
            BOpc.iType = 0;
            BOpc.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOpc.sLastUpdate_id = CurrentAccess.sUserId;

            tran.Add(BOpc);
        }
        #endregion

        #region Post Date
        /// <summary>
        /// Decides whether a transaction dated sDate may be posted. A false result means go ahead
        /// and post on sPDate (yyyy-MM-dd). A true result means stop, with sPDate holding the lock
        /// message, or "Process Cancelled" when the user closes the type 3 dialog.
        /// </summary>
        public static bool getPostDate(string sDate, out string sPDate)
        {
            int iType = 0;
            DateTime dtCloseDate = new DateTime(1900, 1, 1);

            try
            {
                // Uses the first buffered period control row. If it is missing or unreadable, the
                // type and close date keep the defaults set above.
                DataRow dr = CurrentAccess.buffer.bfPeriodControl.Data.Rows[0];
                iType = JALRABEXConvert.ToInt32(dr["iType"]);
                dtCloseDate = JALRABEXConvert.ToDateTime(dr["dtCloseDate"]);

            }
            catch { }

            DateTime dtDate = JALRABEXConvert.ToDateTime(sDate);

            sPDate = "Period is locked on and before " + dtCloseDate.ToString(CurrentAccess.sDateFormat) + ".\r\nTransaction on " + dtDate.ToString(CurrentAccess.sDateFormat) + " cannot be added, modified or deleted!";
            int iDiff = JALRABEXDate.DateDiff("D", dtCloseDate, dtDate);
            // A positive DateDiff is treated as a date outside the lock, so the transaction keeps
            // its own date.
            bool isBeforeCloseDate = (iDiff > 0);

            if (isBeforeCloseDate) { sPDate = dtDate.ToString("yyyy-MM-dd"); return false; }

            // Inside the lock: types 0 and 1 refuse, type 2 moves the posting to today, type 3
            // asks the user for a date starting at today, and any other type refuses.
            switch (iType)
            {
                case 0:
                    return true;

                case 1:
                    return true;

                case 2:
                    DateTime dtToday = DateTime.Now;
                    sPDate = dtToday.ToString("yyyy-MM-dd");
                    return false;

                case 3:
                    DateTime dt2 = callPostDateDialog(DateTime.Now);
                    if (dt2 == default(DateTime)) { sPDate = "Process Cancelled"; return true; } else { sPDate = dt2.ToString("yyyy-MM-dd"); return false; }

                default:
                    return true;
            }
        }

        /// <summary>
        /// Two-date form used when a posted transaction changes its date from sOldDate to sNewDate;
        /// the return convention is the same as the one-date form. Both out values start as the
        /// same lock message, which names only the one date when the two fall on the same day.
        /// </summary>
        public static bool getPostDate(string sOldDate, string sNewDate, out string sOldPDate, out string sNewPDate)
        {
            int iType = 0;
            DateTime dtCloseDate = new DateTime(1900, 1, 1);

            try
            {
                DataRow dr = CurrentAccess.buffer.bfPeriodControl.Data.Rows[0];
                iType = JALRABEXConvert.ToInt32(dr["iType"]);
                dtCloseDate = JALRABEXConvert.ToDateTime(dr["dtCloseDate"]);
            }
            catch { }

            DateTime dtOldDate = JALRABEXConvert.ToDateTime(sOldDate);
            DateTime dtNewDate = JALRABEXConvert.ToDateTime(sNewDate);

            if (dtOldDate.ToString("yyyy-MM-dd") == dtNewDate.ToString("yyyy-MM-dd")) 
                sOldPDate = "Period is locked on and before " + dtCloseDate.ToString(CurrentAccess.sDateFormat) + ".\r\nTransaction on " + dtOldDate.ToString(CurrentAccess.sDateFormat) + " cannot be added, modified or deleted!";
            else 
                sOldPDate = "Period is locked on and before " + dtCloseDate.ToString(CurrentAccess.sDateFormat) + ".\r\nTransaction posted on " + dtOldDate.ToString(CurrentAccess.sDateFormat) + " cannot be modified to " + dtNewDate.ToString(CurrentAccess.sDateFormat);

            sNewPDate = sOldPDate;

            // For each date, a positive DateDiff from the close date counts as outside the lock.
            int iOldDiff = JALRABEXDate.DateDiff("D", dtCloseDate, dtOldDate);
            bool isBeforeOldCloseDate = (iOldDiff > 0);

            int iNewDiff = JALRABEXDate.DateDiff("D", dtCloseDate, dtNewDate);
            bool isBeforeNewCloseDate = (iNewDiff > 0);

            switch (iType)
            {
                case 0:
                    // Type 0: the change is allowed only when both dates are outside the lock.
                    if (isBeforeOldCloseDate && isBeforeNewCloseDate) { sOldPDate = dtOldDate.ToString("yyyy-MM-dd"); sNewPDate = dtNewDate.ToString("yyyy-MM-dd"); return false; }
                    return true;

                case 1:
                    // Type 1: only the new date has to be outside the lock; a locked old date is
                    // replaced by the new date.
                    if (isBeforeNewCloseDate) { if (isBeforeOldCloseDate) { sOldPDate = dtOldDate.ToString("yyyy-MM-dd"); } else { sOldPDate = dtNewDate.ToString("yyyy-MM-dd"); } sNewPDate = dtNewDate.ToString("yyyy-MM-dd"); return false; }
                    return true;

                case 2:
                    // Type 2 always allows the change. A locked old date is replaced by the new
                    // date when that one is open, and a locked new date is replaced by today. When
                    // both are locked, both become today.
                    if (isBeforeOldCloseDate && isBeforeNewCloseDate) { sOldPDate = dtOldDate.ToString("yyyy-MM-dd"); sNewPDate = dtNewDate.ToString("yyyy-MM-dd"); }
                    else if (isBeforeOldCloseDate && !isBeforeNewCloseDate) { sOldPDate = dtOldDate.ToString("yyyy-MM-dd"); sNewPDate = DateTime.Now.ToString("yyyy-MM-dd"); }
                    else if (!isBeforeOldCloseDate && isBeforeNewCloseDate) { sOldPDate = dtNewDate.ToString("yyyy-MM-dd"); sNewPDate = dtNewDate.ToString("yyyy-MM-dd"); }
                    else { sOldPDate = DateTime.Now.ToString("yyyy-MM-dd"); sNewPDate = DateTime.Now.ToString("yyyy-MM-dd"); }
                    return false;

                case 3:
                    // Type 3 follows type 2, but asks the user through the dialog where type 2
                    // would use today. Cancelling returns true with sNewPDate set to "Process
                    // Cancelled".
                    if (isBeforeOldCloseDate && isBeforeNewCloseDate) { sOldPDate = dtOldDate.ToString("yyyy-MM-dd"); sNewPDate = dtNewDate.ToString("yyyy-MM-dd"); }
                    else if (isBeforeOldCloseDate && !isBeforeNewCloseDate)
                    {
                        sOldPDate = dtOldDate.ToString("yyyy-MM-dd");
                        DateTime dt = callPostDateDialog(DateTime.Now);
                        if (dt == default(DateTime)) { sNewPDate = "Process Cancelled"; return true; } else { sNewPDate = dt.ToString("yyyy-MM-dd"); }
                    }
                    else if (!isBeforeOldCloseDate && isBeforeNewCloseDate) { sOldPDate = dtNewDate.ToString("yyyy-MM-dd"); sNewPDate = dtNewDate.ToString("yyyy-MM-dd"); }
                    else
                    {
                        DateTime dt = callPostDateDialog(DateTime.Now);
                        if (dt == default(DateTime)) { sNewPDate = "Process Cancelled"; return true; }
                        else { string sDt = dt.ToString("yyyy-MM-dd"); sOldPDate = sDt; sNewPDate = sDt; }
                    }
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Shows the posting date dialog starting at dtDate. Any result other than OK returns
        /// default(DateTime), which callers treat as cancel, so an OK with that same value would
        /// also read as cancel.
        /// </summary>
        public static DateTime callPostDateDialog(DateTime dtDate)
        {
            frmPostDateDialog frm = new frmPostDateDialog(dtDate);
            DialogResult ans = frm.ShowDialog();
            if (ans == DialogResult.OK) { return frm.PostDate; }
            else { return default(DateTime); }
        }
        /// <summary>
        /// Returns the GST lock date of a company from the first jalrabexGstLock row. The floor
        /// date is returned instead when GST optimising is off, when no row exists or when the
        /// query or conversion fails.
        /// </summary>
        public static DateTime GetGstLockDate(string sCompanyCode)
        {
            if (!CurrentAccess.isGstOptimise) { return new DateTime(1900, 1, 1); }

            try
            {
                // Apostrophes in the company code are doubled so the value stays inside the SQL
                // literal.
                DataTable dt = getDataTable("SELECT * FROM jalrabexGstLock WHERE sCompanyCode = '" + (sCompanyCode ?? "").Replace("'", "''") + "'",false);
                if (dt.Rows.Count > 0)
                {
                    return JALRABEXConvert.ToDateTime(dt.Rows[0]["dtGstDate"]);
                }
                return new DateTime(1900, 1, 1);
            }
            catch
            {
                return new DateTime(1900, 1, 1);
            }
        }
        #endregion
    }
}
