/*
 * Holds a custom report record together with its menu entries, which are linked by the report
 * code. LoadByPK loads the report and then copies each matching menu row into MenuList. Insert and
 * UpdateByPK first delete the stored menu rows for the uppercased report code, then save the
 * report, then insert every entry in MenuList under that code, so MenuList replaces the stored
 * set. The report's file content is written and read with direct SQL against the same connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
namespace JALRABEX.BusinessLogic
{
    public class CustomReportBL : CustomReport
    {
        /// <summary>
        /// Filled by LoadByPK; Insert and UpdateByPK write every entry back, so an empty list
        /// leaves the report with no menu rows.
        /// </summary>
        public List<CustomReportMenu> MenuList = new List<CustomReportMenu>();

        public CustomReportBL(SqlConnection cn) : base(cn)
        {
            Connection = cn;
        }

        #region extension
        public override void LoadByPK(int iPK)
        {
            base.LoadByPK(iPK);
            // Clearing first keeps repeated loads from adding the same rows twice.
            MenuList.Clear();
            CustomReportMenu aMenu = new CustomReportMenu();
            aMenu.Connection = this.Connection;
            aMenu.WhereFilter = CustomReportMenuDC.WhereFilters.sReportCode;
            aMenu.sReportCode = this.sReportCode;
            aMenu.Open(false);
            int iLine = 0;
            while (aMenu.Read())
            {
                // aMenu is reused as the read cursor, so each row is cloned into a new object;
                // iLine always equals the index of the entry just added.
                MenuList.Add(new CustomReportMenu());
                JALRABEX.Utility.JALRABEXUtility.CloneDCObj(aMenu, MenuList[iLine]);
                iLine += 1;
            }
        }

        public override void Insert()
        {
            // Uppercasing before the delete and the save makes the menu filter and the stored
            // report use the same code.
            sReportCode = sReportCode.ToUpper();

            CustomReportMenu aMenu = new CustomReportMenu();
            aMenu.Connection = this.Connection;
            aMenu.WhereFilter = CustomReportMenuDC.WhereFilters.sReportCode;
            aMenu.sReportCode = this.sReportCode;
            // Deleting the stored menu rows before reinserting from MenuList replaces the old set
            // rather than merging with it.
            aMenu.Delete(true);

            base.Insert();

            foreach (CustomReportMenu menu in MenuList)
            {
                menu.Connection = this.Connection;
                menu.sReportCode = this.sReportCode;
                menu.Insert();
            }
        }

        public override void UpdateByPK(int iPK)
        {
            sReportCode = sReportCode.ToUpper();

            CustomReportMenu aMenu = new CustomReportMenu();
            aMenu.Connection = this.Connection;
            aMenu.WhereFilter = CustomReportMenuDC.WhereFilters.sReportCode;
            aMenu.sReportCode = this.sReportCode;
            aMenu.Delete(true);

            base.UpdateByPK(iPK);

            foreach (CustomReportMenu menu in MenuList)
            {
                menu.Connection = this.Connection;
                menu.sReportCode = this.sReportCode;
                menu.Insert();
            }
        }

        public override void DeleteByPK(int iPK)
        {
            // The menu rows for this code are removed before the report row itself is deleted.
            sReportCode = sReportCode.ToUpper();

            CustomReportMenu aMenu = new CustomReportMenu();
            aMenu.Connection = this.Connection;
            aMenu.WhereFilter = CustomReportMenuDC.WhereFilters.sReportCode;
            aMenu.sReportCode = this.sReportCode;
            aMenu.Delete(true);

            base.DeleteByPK(iPK);
        }

        /// <summary>
        /// Sets no where filter on the menu delete and resets the report filter to None before its
        /// delete.
        /// </summary>
        public void DeleteAll()
        {                       
            CustomReportMenu aMenu = new CustomReportMenu();
            aMenu.Connection = this.Connection;
            aMenu.Delete(true);

            this.WhereFilter = CustomReportDC.WhereFilters.None;
            this.Delete(true);
        }

        public void UpdateFile(string sFilePath)
        {
            FileStream stream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(stream);
            byte[] bytes;
            // The whole file is read into memory; its length is cast to int.
            bytes = reader.ReadBytes((int)stream.Length);
            reader.Close();
            stream.Close();

            UpdateFile(bytes);
        }

        public void UpdateFile(byte[] bytes)
        {
            // Uses the current iReport_id, so a record must be loaded or inserted first.
            SqlCommand cmd = new SqlCommand("UPDATE jalrabexCustomReport SET sReportFile = @File WHERE iReport_id = @ReportId", Connection);
            cmd.Parameters.AddWithValue("@File", bytes);
            cmd.Parameters.AddWithValue("@ReportId", iReport_id);
            // Errors are shown in a message rather than thrown, so callers are not told that the
            // update failed.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {   JALRABEX.Utility.JALRABEXUtility.ShowMessage(ex.Message, ""); }
        }

        public byte[] GetFile()
        {
            DataTable dtFile = JALRABEX.Utility.JALRABEXUtility.getDataTable("SELECT * FROM jalrabexCustomReport WHERE iReport_id = " + iReport_id.ToString(), false);
            // Returns null both when no row matches and when the column holds DBNull.
            if (dtFile == null || dtFile.Rows.Count == 0) return null;
            if (dtFile.Rows[0]["sReportFile"] is DBNull) return null;
            return (byte[])dtFile.Rows[0]["sReportFile"];
        }

        public void UpdateFileByBytesString(string aByteString)
        {
            // The string is stored as its UTF-8 text bytes; for example "AB" becomes the two bytes
            // 0x41 and 0x42.
            byte[] bytes = GetBytes(aByteString);
            UpdateFile(bytes);


        }
        static byte[] GetBytes(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        #endregion
    }
}
