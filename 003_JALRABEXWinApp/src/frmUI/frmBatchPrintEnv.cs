/*
 * Builds a list of contact locations and prints them onto a chosen envelope. A companion selection
 * form, created on load and shown beside this one, passes picked grid rows back through add and
 * ids through addId; add copies the rows into grdContact, skipping rows whose DetailId is already
 * listed when chkDuplicate is checked. On print, the envelope's stored properties are parsed and
 * routed to one of two layouts depending on whether a Size element appears anywhere in them. The
 * move, resize and activate handlers keep the companion docked to this form's right edge, with
 * flag fields that stop each form from re-triggering the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;

using JALRABEX.BusinessLayer;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmBatchPrintEnv : ccForm, IFSubSelection
    {
        /// <summary>
        /// Ids collected by addId with no repeats; changeListIdToString joins them into a comma
        /// list.
        /// </summary>
        private List<int> lstId = new List<int>();
        /// <summary>
        /// Companion selection form; it is null until Form_Load runs, which is why the move and
        /// activate handlers wait for bLoaded.
        /// </summary>
        private frmBatchPrintEnvSelection frm;
        /// <summary>
        /// True while the companion sits against this form's right edge; SubForm_Move clears it
        /// when the user drags the companion more than 5 pixels away.
        /// </summary>
        private bool bDock = true;
        private bool bLoaded = false;
        /// <summary>
        /// Raised around this form's own BringToFront in SubForm_Activate so the Activated handler
        /// returns early instead of bringing the companion forward again.
        /// </summary>
        private bool bActivate = false;

        public frmBatchPrintEnv()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            CurrentApp.fMenu.MenuTextStatus("");
            btnPrint.Initialise();

            FormInit();

            // The companion is placed at this form's right edge, e.g. a form at (100,50) that is
            // 600 wide puts it at (700,50); Manual start position is needed so Show keeps that
            // location.
            frm = new frmBatchPrintEnvSelection(this);
            frm.MdiParent = CurrentApp.fMain;
            frm.Location = new Point(Location.X + Width, Location.Y);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Show();

            bLoaded = true;

            Cursor = Cursors.Default;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The companion is closed together with this form.
            frm.Close();
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        void FormInit()
        {
            this.DisplayString = "Envelope Batch Print";

            grdContact.AutoGenerateColumns = false;

            JALRABEXLoadCombo.loadCboEnvelope(cboEnvelope);
            // When at least one envelope exists the first is preselected; with none, SelectedIndex
            // stays -1 and Print reports it.
            if (cboEnvelope.Items.Count > 0)
                cboEnvelope.SelectedIndex = 0;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in grdContact.SelectedRows)            
                grdContact.Rows.Remove(dr);      
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Only highlighted grid rows are printed, so with no selection Print does nothing.
            if (grdContact.SelectedRows.Count == 0)
                return;

            if (cboEnvelope.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No envelope is selected");
                return;
            }

            Envelope env = new Envelope(CurrentAccess.cnPublic);
            env.LoadByPK(JALRABEXCombobox.GetSelectedValue(cboEnvelope));

            XmlDocument xmlProperties = new XmlDocument();
            // With a null resolver no external DTDs or entities are fetched while parsing.
            xmlProperties.XmlResolver = null;
            // The stored properties are a series of sibling elements, so they are wrapped in one
            // Properties root to form a single document LoadXml accepts.
            xmlProperties.LoadXml("<Properties>" + env.sEnvelopeProperties + "</Properties>");

            // The search covers every depth, so a Size element anywhere in the properties selects
            // the newer layout.
            if (xmlProperties.GetElementsByTagName("Size").Count == 0)
                printOldEnvelopeLayout(xmlProperties, env.sEnvelopeProperties);
            else
                printNewEnvelopeLayout(xmlProperties, env.sEnvelopeProperties);
        }

        void printOldEnvelopeLayout(XmlDocument xmlProperties, string sProperties)
        {
            // One table with two image columns, one row per printed envelope.
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "AddressPic|Byte[]", "ReturnPic|Byte[]" });

            // Get font
            XmlNode xno = xmlProperties.GetElementsByTagName("Font")[0];
            // Uses the first Font element; if none exists, xno is null and this line throws.
            string sFontName = xno.InnerText;

            // Get Return
            string sContent = "", sLeft = "", sTop = "", sWidth = "", sHeight = "", sSpace = "", sSize = "";
            xno = xmlProperties.GetElementsByTagName("Return")[0];
            // Unknown child names are ignored and absent ones stay empty strings when passed to
            // String2Bmp.
            foreach (XmlNode xno2 in xno.ChildNodes)
            {
                switch (xno2.Name)
                {
                    case "Content": sContent = xno2.InnerText; break;
                    case "Left": sLeft = xno2.InnerText; break;
                    case "Top": sTop = xno2.InnerText; break;
                    case "Width": sWidth = xno2.InnerText; break;
                    case "Height": sHeight = xno2.InnerText; break;
                    case "Space": sSpace = xno2.InnerText; break;
                    case "Size": sSize = xno2.InnerText; break;
                }
            }

            // The return block holds no per-contact placeholders, so its image is rendered once
            // and shared by every row.
            byte[] b64Return = JALRABEXConvert.String2Bmp(sContent, sWidth, sHeight, "0", sSpace, sFontName, sSize);

            // get address
            sContent = ""; sLeft = ""; sTop = ""; sWidth = ""; sHeight = ""; sSpace = ""; sSize = "";
            xno = xmlProperties.GetElementsByTagName("Address")[0];
            foreach (XmlNode xno2 in xno.ChildNodes)
            {
                switch (xno2.Name)
                {
                    case "Content": sContent = xno2.InnerText; break;
                    case "Left": sLeft = xno2.InnerText; break;
                    case "Top": sTop = xno2.InnerText; break;
                    case "Width": sWidth = xno2.InnerText; break;
                    case "Height": sHeight = xno2.InnerText; break;
                    case "Space": sSpace = xno2.InnerText; break;
                    case "Size": sSize = xno2.InnerText; break;
                }
            }

            foreach (DataGridViewRow drv in grdContact.SelectedRows)
            {
                if (!drv.Selected)
                    continue;

                DataRow drh = ds.Tables[0].Rows.Add();
                drh["ReturnPic"] = b64Return;

                // Placeholders in the Address template are replaced per contact; appending ""
                // turns a null cell into an empty string.
                string sAdd = sContent.Replace("[Name]",      drv.Cells["DtlName"].Value + "");

                int iLocId = JALRABEXConvert.ToInt32(drv.Cells["DetailId"].Value);
                // The address details come from the buffered location table, matched on the row's
                // DetailId; drList[0] expects a match to exist.
                DataRow[] drList = CurrentAccess.buffer.bfBPLocation.Data.Select("iBPLocation_id = " + iLocId);

                sAdd = sAdd.Replace("[Address1]", drList[0]["sBPLocationAddr1"] + "");
                sAdd = sAdd.Replace("[Address2]", drList[0]["sBPLocationAddr2"] + "");
                sAdd = sAdd.Replace("[Address3]", drList[0]["sBPLocationAddr3"] + "");
                sAdd = sAdd.Replace("[Attn]",     drList[0]["sBPLocationAttn"] + "");
                drh["AddressPic"] = JALRABEXConvert.String2Bmp(sAdd, sWidth, sHeight, "0", sSpace,sFontName, sSize);
            }

            // The report layout is built from the same properties before the report is opened.
            JALRABEXEnvelope.CreateEnvelopeLayout(sProperties);

            string reportPath = CurrentAccess.sConfigPath + @"\Reports\Envelope.rdlc";

            JALRABEXPrint print = new JALRABEXPrint(reportPath, "dtEnvelope", ds);
            print.StartPosition = FormStartPosition.CenterScreen;
            print.ShowDialog();
        }

        void printNewEnvelopeLayout(XmlDocument xmlProperties, string sProperties)
        {
            // The table holds numbered sAddress and sReturn text columns instead of images.
            DataSet ds = JALRABEXUtility.createEnvelopeDataSet();

            string sAddress;
            string sReturn;

            DataTable dt = CurrentAccess.buffer.bfBPLocation.Data;

            foreach (DataGridViewRow drg in grdContact.SelectedRows)
            {
                DataRow dr = ds.Tables[0].Rows.Add();

                int iLocId = JALRABEXConvert.ToInt32(drg.Cells["DetailId"].Value);
                DataRow[] drList = dt.Select("iBPLocation_id = " + iLocId);

                // getEnvelopeAddress fills both text blocks from the properties, the contact name
                // and the location row.
                JALRABEXUtility.getEnvelopeAddress(xmlProperties, "" + drg.Cells["DtlName"].Value, drList[0], out sAddress, out sReturn);

                // Line n of the text goes to column sAddress n, e.g. "A\nB\nC" fills sAddress0 to
                // sAddress2, so the table needs a column for every line.
                string[] stSplitter = sAddress.Split('\n');
                for (int i = 0; i < stSplitter.Length; i++)
                    dr["sAddress" + i] = stSplitter[i];

                stSplitter = sReturn.Split('\n');
                for (int i = 0; i < stSplitter.Length; i++)
                    dr["sReturn" + i] = stSplitter[i];
            }

            JALRABEXEnvelope.CreateEnvelopeLayout(sProperties, false);

            string reportPath = CurrentAccess.sConfigPath + @"\Reports\Envelope2.rdlc";

            JALRABEXPrint print = new JALRABEXPrint(reportPath, "dtEnvelope", ds);
            print.StartPosition = FormStartPosition.CenterScreen;
            print.ShowDialog();
        }

        /// <summary>
        /// Returns the ids joined by ", ", e.g. [3, 8, 12] gives "3, 8, 12"; an empty list gives
        /// "0".
        /// </summary>
        private string changeListIdToString()
        {
            string sId = "";
            foreach (int i in lstId)
            {
                if (sId != "")
                    sId = sId + ", ";
                sId = sId + i;
            }

            if (sId == "")
                return "0";

            return sId;
        }

        #region SubForm
        /// <summary>
        /// Called by the companion form with the rows the user picked; each row is copied so the
        /// source grid keeps its own.
        /// </summary>
        public void add(DataGridViewSelectedRowCollection drs)
        {
            bool bDuplicate;

            foreach (DataGridViewRow dr in drs)
            {
                bDuplicate = false;

                if (chkDuplicate.Checked)
                {
                    foreach (DataGridViewRow dgr in grdContact.Rows)
                    {
                        // Ids are compared as text, so null and empty cells count as equal.
                        if ("" + dr.Cells["DetailId"].Value == "" + dgr.Cells["DetailId"].Value)
                        {
                            bDuplicate = true;
                            break;
                        }
                    }
                }

                if (bDuplicate)
                    continue;

                // The clone is detached from the companion's grid, so it can be added here; values
                // are copied cell by cell by column index.
                DataGridViewRow drNew = (DataGridViewRow) dr.Clone();
                foreach (DataGridViewCell dc in dr.Cells)
                    drNew.Cells[dc.ColumnIndex].Value = dc.Value;

                grdContact.Rows.Add(drNew);

                // The current sort is applied again so each added row lands in sorted position.
                if (grdContact.SortOrder == SortOrder.Ascending)
                    grdContact.Sort(grdContact.SortedColumn, System.ComponentModel.ListSortDirection.Ascending);
                else if (grdContact.SortOrder == SortOrder.Descending)
                    grdContact.Sort(grdContact.SortedColumn, System.ComponentModel.ListSortDirection.Descending);
            }
        }

        /// <summary>
        /// Adds each id once, keeping the order of first arrival.
        /// </summary>
        public void addId(int[] iIds)
        {
            foreach (int i in iIds)
            {
                if (!lstId.Contains(i))
                    lstId.Add(i);
            }
        }

        /// <summary>
        /// Snaps the companion back when it lands within 5 pixels of the docking point on both
        /// axes, e.g. a form at X=100 and 600 wide docks at 700, so 703 snaps and 710 undocks.
        /// </summary>
        public void SubForm_Move()
        {
            int x = Math.Abs(frm.Location.X - Location.X - Width);
            int y = Math.Abs(frm.Location.Y - Location.Y);
            if ((x <= 5) && (y <= 5))
            {
                bDock = true;
                // bUserMove is lowered around this programmatic move so the companion can tell it
                // from a drag by the user.
                frm.bUserMove = false;
                frm.Location = new Point(Location.X + Width, Location.Y);
                frm.bUserMove = true;
            }
            else
                bDock = false;
        }

        public void SubForm_Activate()
        {
            bActivate = true;
            BringToFront();
            bActivate = false;
        }
        #endregion

        /// <summary>
        /// Restores this form from minimized and reshows the companion, then raises the companion
        /// with its own bActivate set so its handler does not answer back.
        /// </summary>
        private void frmBatchPrintEnv_Activated(object sender, EventArgs e)
        {
            if(!bLoaded)
                return;

            if (bActivate)
                return;

            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                frm.Show();
            }

            frm.bActivate = true;
            frm.BringToFront();
            frm.bActivate = false;
        }

        private void frmBatchPrintEnv_Move(object sender, EventArgs e)
        {
            if(!bLoaded)
                return;

            // The companion follows only while docked.
            if (bDock)
            {
                frm.bUserMove = false;
                frm.Location = new Point(Location.X + Width, Location.Y);
                frm.bUserMove = true;
            }
        }

        private void frmBatchPrintEnv_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the companion; any other size change shows it again once loaded and
            // re-docks it.
            if (this.WindowState == FormWindowState.Minimized)
                frm.Hide();
            else
            {
                if (bLoaded)
                    frm.Show();
                if (bDock)
                    try
                    {
                        frm.bUserMove = false;
                        frm.Location = new Point(Location.X + Width, Location.Y);
                        frm.bUserMove = true;
                    }
                    catch { }
            }
        }

        /// <summary>
        /// When checked, keeps only the first row for each DetailId, e.g. ids 5,7,5,5 become 5,7.
        /// </summary>
        private void chkDuplicate_Click(object sender, EventArgs e)
        {
            int iRowIndex = 0;

            if (chkDuplicate.Checked)
            {
                int iLoop = grdContact.Rows.Count;
                while (iRowIndex < iLoop)
                {
                    // The inner loop walks down from the end, so removing row j shifts only rows
                    // already checked, and the count is reread after each pass.
                    for (int j = iLoop - 1; j > iRowIndex; j --)
                    {
                        if (grdContact["DetailId", iRowIndex].Value + "" == grdContact["DetailId", j].Value + "")
                            grdContact.Rows.RemoveAt(j);
                    }
                    iRowIndex++;
                    iLoop = grdContact.Rows.Count;

                }
            }
        }
    }
}
