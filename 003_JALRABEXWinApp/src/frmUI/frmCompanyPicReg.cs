/*
 * Registers pictures for the current company. The grid lists picture codes filtered by that
 * company, and selecting one loads its row through CompanyPicture and turns the stored bytes back
 * into picImage. The base form drives the record lifecycle through the overridden hooks: show,
 * validate, move to data class, then insert, update or delete. Saving writes the image to the
 * imgPicture column and to a .jpg under the config path's CompanyImage folder, named after the
 * picture code. bImageChange decides whether an update touches the row at all, and each write runs
 * while the database token is held.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Drawing;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmCompanyPicReg : JALRABEXFormBase
    {
        /// <summary>
        /// Reused for every load, insert, update and delete. UpdateImageToSQL and LoadImageFromSQL
        /// read its iPicture_id and sPictureCode, so it must be loaded or inserted before either
        /// runs.
        /// </summary>
        private CompanyPicture BOreg;
        /// <summary>
        /// Set to true when the user picks or clears an image; ItemUpdate writes to the database
        /// only while it is true. Once set, it stays true for the life of the form.
        /// </summary>
        private bool bImageChange;

        public frmCompanyPicReg()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            FormInit();

            this.InitialiseFormBase("CompanyPicReg", "rptCompanyPicReg", FormReportTypeEnum.Normal,
                    false, false, true, false, false, "");

            this.Cursor = Cursors.Default;
        }
        private void FormInit()
        {
            // Bound to the shared public connection, which UpdateImageToSQL also uses for its own
            // commands.
            BOreg = new CompanyPicture(CurrentAccess.cnPublic);

            this.DisplayString = "Company Picture Registration";
        }
        protected override void LoadTransationGridList()
        {
            // Single quotes in the company code are doubled, so O'NEIL becomes 'O''NEIL' inside
            // the literal. A null code is treated as an empty string.
            string sSearchWhere = "sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "'";
            // The result is appended directly after the table name, so it must begin with a space
            // and the WHERE keyword.
            sSearchWhere = this.getSearchWhere(sSearchWhere);

            string strSQL = "SELECT iPicture_id, sPictureCode FROM jalrabexCompanyPicture" + sSearchWhere + " ORDER BY sPictureCode";


            DataTable dtb = JALRABEXUtility.getDataTable(strSQL, false);
            // Copies the query rows into a two-column dataset, Id then Code, which is the shape
            // FillGrdList receives.
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "Id", "Code" });

            foreach (DataRow drow in dtb.Rows)
            {
                DataRow nrow = ds.Tables[0].Rows.Add();
                nrow["Id"] = drow["iPicture_id"];
                nrow["Code"] = drow["sPictureCode"];
            }

            // One width entry per dataset column, in the same order as Id and Code.
            List<int> colWidthPercs = new List<int>();
            colWidthPercs.Add(0);
            colWidthPercs.Add(0);
            this.FillGrdList(ds, colWidthPercs);


        }

        protected override void ReportShow()
        {
            if (this.picImage.Image != null)
                this.picImage.Image.Dispose();

            base.ReportShow();

            // The record's full row is loaded into the report's dtCompanyPic table only in preview
            // mode and only when a record is selected (CurrentId is not 0).
            if (this.isReportPreview() == false)
                return;

            if (this.CurrentId == 0) return;


            // Selects every column, so the report also receives the imgPicture bytes.
            string strSQL = "SELECT * FROM jalrabexCompanyPicture WHERE iPicture_id = " + this.CurrentId + " ";

            DataSet ds = JALRABEXUtility.getDataSet(strSQL, false);

            this.LoadReportViewer(ds, "dtCompanyPic");
        }
        protected override void FormClear()
        {
            // FormShow calls this first, so fields from a previously shown record never carry
            // over.
            LastCode = "";
            this.txtCode.Text = "";
            this.picImage.Image = null;

            this.ucAuditInfo.fillInfo("", "", "", "");
        }

        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            this.FormClear();

            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    // Must run before LoadImageFromSQL, which queries by BOreg.iPicture_id.
                    this.BOreg.LoadByPK(this.CurrentId);
                    this.txtCode.Text = this.BOreg.sPictureCode;

                    this.ucAuditInfo.fillInfo(this.BOreg.dtInsert_dt, this.BOreg.sInsert_id, this.BOreg.dtLastUpdate_dt, this.BOreg.sLastUpdate_id);
                    this.LoadImageFromSQL();

                    break;



                // Log and Import views are not supported. They show a message and return false, as
                // does any other show type.
                case FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;

                case FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;

                default:
                    return false;
            }

            return true;
        }
        protected override bool FormValidate()
        {
            // Only the code is mandatory. An empty image is allowed and is stored as NULL on save.
            if (this.txtCode.Text == "")
                return JALRABEXUtility.ShowMessage("MANDATORY");

            return true;
        }
        protected override void FormMoveToDataClass()
        {
            // The insert stamp is set only when adding; the last-update stamp is refreshed on
            // every save.
            if (this.FormState == FormStateEnum.Adding)
            {
                this.BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                this.BOreg.sInsert_id = CurrentAccess.sUserId;
            }

            this.BOreg.sPictureCode = this.txtCode.Text;

            this.BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            this.BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }
        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();

            // New, copy and import enable the code box because a new record needs a code. Edit
            // disables it, so the code that also names the disk file stays fixed for an existing
            // record.
            this.txtCode.Enabled = true;
            this.txtCode.Focus();
        }
        protected override void ItemImportStatusUpdate()
        {
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            this.txtCode.Enabled = true;
            this.txtCode.Focus();
        }
        protected override void ItemCopy()
        {
            base.ItemCopy();

            this.txtCode.Enabled = true;
            // The audit panel is blanked because its values belong to the record being copied.
            this.ucAuditInfo.fillInfo("", "", "", "");
            this.txtCode.Focus();
        }
        protected override void ItemEdit()
        {
            base.ItemEdit();

            this.txtCode.Enabled = false;

            // In edit mode the code is locked, so focus goes to the picture box.
            this.picImage.Focus();
        }
        protected override void ItemDelete()
        {
            try
            {
                // Answering no returns before anything is loaded or deleted.
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == false)
                    return;

                JALRABEXDataBaseToken.getDataBaseToken();

                // The record is reloaded to read its picture code, and the file path is built
                // before DeleteByPK removes the row.
                this.BOreg.LoadByPK(this.CurrentId);
                string sPicture = CurrentAccess.sConfigPath + @"\CompanyImage\" + this.BOreg.sPictureCode + ".jpg";

                this.BOreg.DeleteByPK(this.CurrentId);
                JALRABEXUtility.DeleteFile(sPicture);

                JALRABEXDataBaseToken.releaseDataBaseToken();

                // Marks the table as changed and refreshes the shared company picture buffer, so
                // other screens see the deletion.
                JALRABEXUtility.updateTableLastUpdate("jalrabexCompanyPicture");
                CurrentAccess.buffer.bfCompanyPicture.Refresh();

                base.ItemDelete();
            }
            catch (Exception ex)
            {
                // On failure the token is released and the error shown; base.ItemDelete is not
                // reached.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                this.BOreg.sCompanyCode = CurrentAccess.sCompanyCode;
                // New rows start with concurrency id 1 and the current company code, which is the
                // code the grid filters on.
                this.BOreg.iConcurrency_id = 1;

                // Insert has to come first, because it supplies BOreg.iPicture_id.
                // UpdateImageToSQL uses that value as the row key, and it later becomes LastId.
                this.BOreg.Insert();

                this.UpdateImageToSQL();

                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.updateTableLastUpdate("jalrabexCompanyPicture");
                CurrentAccess.buffer.bfCompanyPicture.Refresh();

                LastId = this.BOreg.iPicture_id;

                return base.ItemInsert();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                // When the image is untouched, the row is not written; only the last-update mark
                // and the buffer refresh run.
                if (this.bImageChange == true)
                {
                    // Writes the audit fields set in FormMoveToDataClass before the image column
                    // is rewritten.
                    this.BOreg.UpdateByPK(this.BOreg.iPicture_id);
                    this.UpdateImageToSQL();
                }

                JALRABEXDataBaseToken.releaseDataBaseToken();

                JALRABEXUtility.updateTableLastUpdate("jalrabexCompanyPicture");
                CurrentAccess.buffer.bfCompanyPicture.Refresh();

                if (this.picImage.Image != null)
                    this.picImage.Image.Dispose();

                LastId = this.CurrentId;
                return base.ItemUpdate();
            }
            catch (Exception ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        private void picImage_Click(object sender, EventArgs e)
        {
            // Cancelling leaves both the image and bImageChange as they were.
            if (openFD.ShowDialog() == DialogResult.Cancel)
                return;

            // Image.FromFile keeps the chosen file locked until this Image is disposed.
            picImage.Image = Image.FromFile(openFD.FileName);
            this.bImageChange = true;
        }
        private void lblExport_Click(object sender, EventArgs e)
        {
            // There is nothing to save, so the user is told and no dialog opens.
            if (this.picImage.Image == null)
            {
                JALRABEXMessageBox.Show("The picture is empty. Cannot export!");
                return;
            }

            if (saveFD.ShowDialog() == DialogResult.Cancel)
                return;

            this.picImage.Image.Save(saveFD.FileName);
        }
        private void lblClear_Click(object sender, EventArgs e)
        {
            // Clearing counts as a change only when an image was present. The image is disposed
            // and detached before the flag is set.
            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
                this.picImage.Image = null;
                this.bImageChange = true;
            }
        }

        // database
        private void UpdateImageToSQL()
        {
            // With no image, the column is set to NULL and the disk file is removed.
            if (this.picImage.Image == null)
            {
                SqlCommand cmdClear = new SqlCommand("UPDATE jalrabexCompanyPicture SET imgPicture = NULL WHERE iPicture_id = @Id", CurrentAccess.cnPublic);
                cmdClear.Parameters.AddWithValue("@Id", this.BOreg.iPicture_id);
                cmdClear.ExecuteNonQuery();
                // The disk copy is removed as well, using the same picture-code path that
                // ItemDelete builds.
                JALRABEXUtility.DeleteFile(CurrentAccess.sConfigPath + @"\CompanyImage\" + this.BOreg.sPictureCode + ".jpg");
                return;
            }

            SqlCommand cmd = new SqlCommand("UPDATE jalrabexCompanyPicture " +
                    "SET imgPicture = @Pic WHERE iPicture_id = " + this.BOreg.iPicture_id, CurrentAccess.cnPublic);

            MemoryStream ms = new MemoryStream();
            // Encodes the bytes in the image's own RawFormat, so a PNG source stays PNG even
            // though the disk copy is always named .jpg.
            this.picImage.Image.Save(ms, this.picImage.Image.RawFormat);
            byte[] pic = ms.ToArray();
            cmd.Parameters.AddWithValue("@Pic", pic);

            try
            {
                // A failed database write is shown but not rethrown, so the disk file below is
                // still written.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }

            string sPictureFile = CurrentAccess.sConfigPath + @"\CompanyImage\" + this.BOreg.sPictureCode + ".jpg";
            // Overwrites any existing file with that name.
            File.WriteAllBytes(sPictureFile, pic);

            this.picImage.Image.Dispose();

            ms.Close();
            ms.Dispose();
        }
        private void LoadImageFromSQL()
        {
            // Cleared first, so a record with a NULL image shows an empty box.
            this.picImage.Image = null;

            string strSQL = "SELECT * FROM jalrabexCompanyPicture WHERE iPicture_id = " + this.BOreg.iPicture_id + " ";

            DataTable dtb = JALRABEXUtility.getDataTable(strSQL, false);
            DataRow drow = dtb.Rows[0];

            if (drow["imgPicture"] is System.DBNull) return;

            // The stream is left open because an Image built by FromStream needs its source stream
            // for as long as it is used. A zero-length array leaves the box empty.
            MemoryStream ms = new MemoryStream((Byte[])drow["imgPicture"]);
            if (ms.Length > 0)
                this.picImage.Image = Image.FromStream(ms);
        }
    }
}
