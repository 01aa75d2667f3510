/*
 * Loads item pictures in bulk from a folder of .jpg files into jalrabexItemPic, or deletes stored
 * pictures, for an optional range of item codes. Form_Load fills the range combos through
 * FormInit, btnLocation_Click picks the folder, and btnUpdate_Click builds the SQL and decides per
 * item whether InsertPicture or UpdatePicture writes the bytes. chkClear_Click switches the form
 * between clearing mode, which needs only the range, and loading mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using JALRABEX.Utility;
using System.Drawing;
using System.IO;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmItemPicBatch :ccForm
    {
        public frmItemPicBatch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears the menu status text while the form is open; Form_FormClosing puts the form's
        /// name back.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            CurrentApp.fMenu.MenuTextStatus("");
            btnUpdate.Initialise();
            FormInit();
            this.Cursor = Cursors.Default;
        }
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(Name);
        }
        private void FormInit()
        {
            DisplayString = "Batch Item Picture Update";
            // Both bounds are filled from the same item list and start at their first entry.
            JALRABEXLoadCombo.loadCboItem(cboFrom);
            JALRABEXLoadCombo.loadCboItem(cboTo);
            // Index 0 of cboLike is "Starting With", the first of the three choices that
            // btnUpdate_Click tests by index.
            cboLike.SelectedIndex = 0;
            cboFrom.SelectedIndex = 0;
            cboTo.SelectedIndex = 0;
        }
        private void btnLocation_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
                txtLocation.Text = folderBrowserDialog1.SelectedPath;
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // An empty string from either combo drops that side of the range from every query
            // below.
            string sFrom = JALRABEXCombobox.GetSelectedValueString(cboFrom);
            string sTo = JALRABEXCombobox.GetSelectedValueString(cboTo);
            string sql;
            if (chkClear.Checked)
            {
                // The always-true "sItemCode <> ''" lets every optional clause begin with AND.
                // With From "A100" and To "A200" the query ends "AND sItemCode >= 'A100' AND
                // sItemCode <= 'A200'"; the comparison is on text, so "A1000" also falls inside.
                sql = "DELETE FROM jalrabexItemPic WHERE sItemCode <> '' ";
                // Doubling single quotes keeps a code such as O'B inside the SQL literal.
                if (sFrom != "") sql += "AND sItemCode >= '" + sFrom.Replace("'", "''") + "' ";
                if (sTo != "") sql += "AND sItemCode <= '" + sTo.Replace("'", "''") + "' ";
                JALRABEXUtility.executeSqlQuery(sql);
                JALRABEXMessageBox.Show("Item Image Cleared.", DisplayString);
            }
            else if (txtLocation.Text == "")
            {
                JALRABEXMessageBox.Show("No Location Selected", DisplayString);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                string sItem;
                if (radFull.Checked)
                {
                    // The LEFT OUTER JOIN keeps items with no picture row, giving them a null
                    // imgPicture that later selects an insert instead of an update.
                    sql = "SELECT jalrabexItem.sItemCode, jalrabexItemPic.imgPicture FROM jalrabexItem LEFT OUTER JOIN jalrabexItemPic ON jalrabexItem.sItemCode = jalrabexItemPic.sItemCode WHERE jalrabexItem.sItemCode <> '' ";
                    if (sFrom != "") sql += "AND jalrabexItem.sItemCode >= '" + sFrom.Replace("'", "''") + "' ";
                    if (sTo != "") sql += "AND jalrabexItem.sItemCode <= '" + sTo.Replace("'", "''") + "' ";
                    // Without "Update All", only items whose joined picture is null are returned,
                    // so existing pictures are left alone.
                    if (!chkAll.Checked) sql += "AND jalrabexItemPic.imgPicture IS NULL ";

                    DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                    foreach (DataRow dr in dt.Rows)
                    {
                        sItem = dr["sItemCode"] + "";
                        // Full-name mode expects exactly one file named after the item code, for
                        // example folder\A100.jpg for item A100; items without such a file are
                        // skipped.
                        string file = txtLocation.Text + "\\" + sItem + ".jpg";
                        if (System.IO.File.Exists(file))
                        {
                            if (dr["imgPicture"] is DBNull)
                                InsertPicture(sItem, file);
                            else
                                UpdatePicture(sItem, file);
                        }
                    }
                    this.Cursor = Cursors.Default;
                    JALRABEXMessageBox.Show("Update Complete.", DisplayString);
                }
                else if (radPartial.Checked)
                {
                    // Partial mode turns the loop around: each file name becomes a pattern, and
                    // one file can be stored for many items.
                    string[] files = Directory.GetFiles(txtLocation.Text, "*.jpg");
                    // An empty folder still reports completion, since nothing needed doing.
                    if (files.Length == 0)
                    {
                        this.Cursor = Cursors.Default;
                        JALRABEXMessageBox.Show("Update Complete.", DisplayString);
                    }
                    else
                    {
                        foreach (string file in files)
                        {
                            string sCode = Path.GetFileNameWithoutExtension(file).Replace("'", "''");
                            sql = "SELECT jalrabexItem.sItemCode, jalrabexItemPic.imgPicture FROM jalrabexItem LEFT OUTER JOIN jalrabexItemPic ON jalrabexItem.sItemCode = jalrabexItemPic.sItemCode WHERE jalrabexItem.sItemCode <> '' ";
                            if (sFrom != "") sql += "AND jalrabexItem.sItemCode >= '" + sFrom.Replace("'", "''") + "' ";
                            if (sTo != "") sql += "AND jalrabexItem.sItemCode <= '" + sTo.Replace("'", "''") + "' ";
                            if (!chkAll.Checked) sql += "AND jalrabexItemPic.imgPicture IS NULL ";

                            // The indexes follow the cboLike item order. For file "AB.jpg", index
                            // 0 gives LIKE 'AB%' and matches AB01 and AB02; index 1 gives '%AB';
                            // index 2 gives '%AB%'. Any other index adds no name clause, so the
                            // file goes to every item in the range.
                            if (cboLike.SelectedIndex == 0)
                                sql += "AND jalrabexItem.sItemCode LIKE '" + sCode + "%' ";
                            else if (cboLike.SelectedIndex == 1)
                                sql += "AND jalrabexItem.sItemCode LIKE '%" + sCode + "' ";
                            else if (cboLike.SelectedIndex == 2)
                                sql += "AND jalrabexItem.sItemCode LIKE '%" + sCode + "%' ";

                            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                            foreach (DataRow dr in dt.Rows)
                            {
                                sItem = dr["sItemCode"] + "";
                                if (dr["imgPicture"] is DBNull)
                                    InsertPicture(sItem, file);
                                else
                                    UpdatePicture(sItem, file);
                            }
                        }
                        this.Cursor = Cursors.Default;
                        JALRABEXMessageBox.Show("Update Complete.", DisplayString);
                    }
                }
            }
        }
        /// <summary>
        /// The file is decoded into an Image and saved again in its own format, so the stored bytes
        /// are what GDI+ writes for that format. Both values go in as parameters, so no quoting is
        /// needed. Only the database call is inside the try; its error is shown and the caller's
        /// loop moves on to the next item.
        /// </summary>
        private void InsertPicture(string sItem, string sLocation)
        {
            Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sLocation)));
            SqlCommand sqlQueryRecord = new SqlCommand("INSERT INTO jalrabexItemPic (sItemCode, imgPicture) VALUES(@Code, @Pic)", CurrentAccess.cnPublic);
            MemoryStream ms = new MemoryStream();
            image.Save(ms, image.RawFormat);
            byte[] img = ms.ToArray();
            sqlQueryRecord.Parameters.AddWithValue("@Code", sItem);
            sqlQueryRecord.Parameters.AddWithValue("@Pic", img);
            try
            {
                sqlQueryRecord.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }
        }
        /// <summary>
        /// Same byte preparation as InsertPicture, but it rewrites the existing row for the code;
        /// if no row exists, no row changes.
        /// </summary>
        private void UpdatePicture(string sItem, string sLocation)
        {
            Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(sLocation)));
            SqlCommand sqlQueryRecord = new SqlCommand("UPDATE jalrabexItemPic SET imgPicture = @Pic " +
                "WHERE sItemCode = @Code", CurrentAccess.cnPublic);
            MemoryStream ms = new MemoryStream();
            image.Save(ms, image.RawFormat);
            byte[] img = ms.ToArray();
            sqlQueryRecord.Parameters.AddWithValue("@Pic", img);
            sqlQueryRecord.Parameters.AddWithValue("@Code", sItem);
            try
            {
                sqlQueryRecord.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }
        }
        /// <summary>
        /// Clearing deletes by range alone, so the folder and matching controls are disabled and
        /// the path is emptied; the From and To combos stay enabled because the delete uses them.
        /// </summary>
        private void chkClear_Click(object sender, EventArgs e)
        {
            radFull.Enabled = !chkClear.Checked;
            radPartial.Enabled = !chkClear.Checked;
            cboLike.Enabled = !chkClear.Checked;
            chkAll.Enabled = !chkClear.Checked;
            btnLocation.Enabled = !chkClear.Checked;
            if (chkClear.Checked) txtLocation.Text = "";
        }
    }
}
