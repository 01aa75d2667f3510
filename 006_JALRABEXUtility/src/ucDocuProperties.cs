/*
 * Shows a document's header fields: title, five references, three address pickers, a comment, a
 * post date and a posted flag. It shows or hides them by a document type code. InitialiseControl
 * must run first, because it stores the type code and the address flag that newInfo and
 * refreshAddress read. newInfo loads defaults from a data row whose column names are built from
 * the type code. The fillInfo overloads load saved values. refreshAddress fills the pickers from
 * buffered location and country tables, and the read-only properties hand the edited values back
 * to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public partial class ucDocuProperties : UserControl
    {
        /// <summary>
        /// Type code set by InitialiseControl; newInfo also uses it to build column names, for
        /// example "IV" reads "sIVDocuTitle" and "sIVDocuRef1".
        /// </summary>
        private string sType;
        /// <summary>
        /// When false, refreshAddress returns at once, so the three address pickers keep whatever
        /// items they already had, or none.
        /// </summary>
        private bool bAddr;
        SqlConnection cnSQL;

        public ucDocuProperties()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialisation of the control for various document.
        /// </summary>
        /// <param name="cn">SQL database connection</param>
        /// <param name="sType">Type of the document</param>
        /// <param name="bAddr">Indicates if address required for the document</param>
        public void InitialiseControl(SqlConnection cn, string sType, bool bAddr)
        {
            cnSQL = cn;
            this.sType = sType;
            this.bAddr = bAddr;

            // "Recon" hides every title, reference, address and comment control whatever bAddr is.
            // It is in neither list below, so the post date and posted box are hidden too.
            if (sType == "Recon")
            {
                lblTitle.Visible = false;
                txtTitle.Visible = false;
                lblDocuRef1.Visible = false;
                lblDocuRef2.Visible = false;
                lblDocuRef3.Visible = false;
                lblDocuRef4.Visible = false;
                lblDocuRef5.Visible = false;
                txtDocuRef1.Visible = false;
                txtDocuRef2.Visible = false;
                txtDocuRef3.Visible = false;
                txtDocuRef4.Visible = false;
                txtDocuRef5.Visible = false;
                lblAddr.Visible = false;
                lblAddr2.Visible = false;
                lblAddr3.Visible = false;
                cboAddr.Visible = false;
                cboAddr2.Visible = false;
                cboAddr3.Visible = false;
                lblComment.Visible = false;
                txtComment.Visible = false;
            }
            else
            {
                lblAddr.Visible = bAddr;
                lblAddr2.Visible = bAddr;
                lblAddr3.Visible = bAddr;
                cboAddr.Visible = bAddr;
                cboAddr2.Visible = bAddr;
                cboAddr3.Visible = bAddr;
            }

            // Post date is shown only for these ten codes.
            if ((sType == "IV") || (sType == "DN") || (sType == "CN") || (sType == "SI") || (sType == "SD")
                || (sType == "SC") || (sType == "RV") || (sType == "PV") || (sType == "PC") || (sType == "JE"))
            {
                lblPostDate.Visible = true;
                txtPostDate.Visible = true;
            }
            else
            {
                lblPostDate.Visible = false;
                txtPostDate.Visible = false;
            }

            // Posted box is shown for the ten post-date codes plus "DO", "RO" and "OJ". For those
            // three the box appears without a post date. The designer disables it, so it only
            // displays the state.
            if ((sType == "IV") || (sType == "DN") || (sType == "CN") || (sType == "DO") || (sType == "SI") || (sType == "SD")
                || (sType == "SC") || (sType == "RO") || (sType == "RV") || (sType == "PV") || (sType == "PC") || (sType == "JE")
                || (sType == "OJ"))
                chkPost.Visible = true;
            else
                chkPost.Visible = false;

        }

        /// <summary>
        /// For every type except "JE" and "EO", the row must hold the six s{type}DocuTitle/DocuRef
        /// columns; a missing column makes the DataRow indexer throw. For "JE" and "EO" the fields
        /// are simply blanked.
        /// </summary>
        public void newInfo(DataRow dr)
        {
            if ((sType != "JE") && (sType != "EO"))
            {
                txtTitle.Text = dr["s" + sType + "DocuTitle"].ToString();
                txtDocuRef1.Text = dr["s" + sType + "DocuRef1"].ToString();
                txtDocuRef2.Text = dr["s" + sType + "DocuRef2"].ToString();
                txtDocuRef3.Text = dr["s" + sType + "DocuRef3"].ToString();
                txtDocuRef4.Text = dr["s" + sType + "DocuRef4"].ToString();
                txtDocuRef5.Text = dr["s" + sType + "DocuRef5"].ToString();
            }
            else
            {
                txtTitle.Text = "";
                txtDocuRef1.Text = "";
                txtDocuRef2.Text = "";
                txtDocuRef3.Text = "";
                txtDocuRef4.Text = "";
                txtDocuRef5.Text = "";
            }
              
            txtComment.Text = "";
            // Default posted state: unchecked when prompt posting is on, checked otherwise, the
            // same rule clearPost applies.
            chkPost.Checked = !CurrentAccess.isPromptPosting;

            // With an empty code, the location filter only matches rows whose sBPCode is empty.
            // The country list is reloaded in full.
            refreshAddress("");
        }

        /// <summary>
        /// Loads saved text and the posted flag; leaves the address pickers and their lists as they
        /// are.
        /// </summary>
        public void fillInfo(String sLayout, Boolean isPrint, String sTitle, String sRef1, String sRef2,
            String sRef3, String sRef4, String sRef5, String sComment, Boolean bPost)
        {
            txtTitle.Text = sTitle;
            txtDocuRef1.Text = sRef1;
            txtDocuRef2.Text = sRef2;
            txtDocuRef3.Text = sRef3;
            txtDocuRef4.Text = sRef4;
            txtDocuRef5.Text = sRef5;
            txtComment.Text = sComment;
            chkPost.Checked = bPost;
        }

        /// <summary>
        /// The partner's locations are loaded before the selections are set, because a value can
        /// only be selected if a matching item exists. The posted flag is left unchanged.
        /// </summary>
        public void fillInfo(String sLayout, Boolean isPrint, String sTitle, String sRef1, String sRef2,
            String sRef3, String sRef4, String sRef5, String sComment,
            String sBPCode, String sAddr, string sAddr2, String sAddr3)
        {
            txtTitle.Text = sTitle;
            txtDocuRef1.Text = sRef1;
            txtDocuRef2.Text = sRef2;
            txtDocuRef3.Text = sRef3;
            txtDocuRef4.Text = sRef4;
            txtDocuRef5.Text = sRef5;

            refreshAddress(sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddr, sAddr);
            JALRABEXCombobox.SetSelectedValue(cboAddr2, sAddr2);
            JALRABEXCombobox.SetSelectedValue(cboAddr3, sAddr3);            

            txtComment.Text = sComment;
        }

        /// <summary>
        /// Same as the overload above, and also sets the posted flag.
        /// </summary>
        public void fillInfo(String sLayout, Boolean isPrint, String sTitle, String sRef1, String sRef2,
            String sRef3, String sRef4, String sRef5, String sComment,
            String sBPCode, String sAddr, string sAddr2, String sAddr3, Boolean bPost)
        {
            txtTitle.Text = sTitle;
            txtDocuRef1.Text = sRef1;
            txtDocuRef2.Text = sRef2;
            txtDocuRef3.Text = sRef3;
            txtDocuRef4.Text = sRef4;
            txtDocuRef5.Text = sRef5;

            refreshAddress(sBPCode);
            JALRABEXCombobox.SetSelectedValue(cboAddr, sAddr);
            JALRABEXCombobox.SetSelectedValue(cboAddr2, sAddr2);
            JALRABEXCombobox.SetSelectedValue(cboAddr3, sAddr3);

            txtComment.Text = sComment;
            chkPost.Checked = bPost;
        }

        /// <summary>
        /// An empty string clears the box; anything else goes through JALRABEXConvert.ToDateTime
        /// and is shown as year-month-day with zero-padded month and day.
        /// </summary>
        public void setPostDate(string sDate)
        {
            if (sDate == "")
                txtPostDate.Text = "";
            else
               txtPostDate.Text = JALRABEXConvert.ToDateTime(sDate).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Resets posting state for a new or copied document: no post date, and the box takes the
        /// same default as newInfo.
        /// </summary>
        public void clearPost()
        {
            txtPostDate.Text = "";
            if (CurrentAccess.isPromptPosting)
                chkPost.Checked = false;
            else
                chkPost.Checked = true;
        }

        /// <summary>
        /// Rebuilds the two location pickers and the country picker. It does nothing when
        /// InitialiseControl was given bAddr false.
        /// </summary>
        public void refreshAddress(string sBPCode)
        {
            if (!bAddr)
                return;

            cboAddr.Items.Clear();
            cboAddr2.Items.Clear();

            try
            {
                // Single quotes are doubled so the code stays inside the filter literal, e.g. A'B
                // becomes 'A''B'; null is treated as empty. Any exception in this block is
                // swallowed, leaving the location pickers empty.
                DataRow[] dfCMLocation = CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + (sBPCode ?? "").Replace("'", "''") + "'");
                foreach (DataRow row in dfCMLocation)
                {
                    string v = row["sBPLocationCode"].ToString();
                    // Each item keeps the location code as its value and shows "code - name" as
                    // its text.
                    string d = row["sBPLocationCode"] + " - " + row["sBPLocationName"];
                    cboAddr.Items.Add(new JALRABEXListItemString(v, d));
                    cboAddr2.Items.Add(new JALRABEXListItemString(v, d));
                }
            }
            catch { }

            // The country list sits outside the try, so a failure here reaches the caller.
            cboAddr3.Items.Clear();
            DataTable dtCountry = CurrentAccess.buffer.bfCountry.Data;
            foreach (DataRow dr in dtCountry.Rows)
                cboAddr3.Items.Add(new JALRABEXListItemString(dr["sCountryCode"].ToString(), dr["sCountryName"].ToString()));
        }

        /// <summary>
        /// sTo is a child control name looked up in Controls. Only "cboAddr" selects by item value;
        /// any other name, including the other two pickers, has its Text set to sFrom. A name with
        /// no matching control yields null from the indexer.
        /// </summary>
        public void ImportHeaderInfo(string sTo, string sFrom)
        {
            if (sTo == "cboAddr")
                JALRABEXCombobox.SetSelectedValue((ccComboBox)this.Controls[sTo], sFrom);
            else
                this.Controls[sTo].Text = sFrom;
        }

        #region Access functions

        public string sTitle
        {
            get
            {
                return txtTitle.Text;
            }
        }

        public string sDocuRef1
        {
            get
            {
                return txtDocuRef1.Text;
            }
        }

        public string sDocuRef2
        {
            get
            {
                return txtDocuRef2.Text;
            }
        }

        public string sDocuRef3
        {
            get
            {
                return txtDocuRef3.Text;
            }
         }

        public string sDocuRef4
        {
            get
            {
                return txtDocuRef4.Text;
            }
        }

        public string sDocuRef5
        {
            get
            {
                return txtDocuRef5.Text;
            }
        }

        /// <summary>
        /// Reads and writes the selected location code by item value rather than display text; the
        /// setter only finds codes that refreshAddress has loaded.
        /// </summary>
        public string sAddr
        {
            get
            {
                return JALRABEXCombobox.GetSelectedValueString(cboAddr);
            }
            set
            {
                JALRABEXCombobox.SetSelectedValue(cboAddr, value);
            }
        }

        public string sAddr2
        {
            get
            {
                return JALRABEXCombobox.GetSelectedValueString(cboAddr2);
            }
            set
            {
                JALRABEXCombobox.SetSelectedValue(cboAddr2, value);
            }
        }

        /// <summary>
        /// Country code of the selected destination item, taken from the buffered country table's
        /// sCountryCode.
        /// </summary>
        public string sAddr3
        {
            get
            {
                return JALRABEXCombobox.GetSelectedValueString(cboAddr3);
            }
            set
            {
                JALRABEXCombobox.SetSelectedValue(cboAddr3, value);
            }
        }
        public string sComment
        {
            get
            {
                return txtComment.Text;
            }
        }

        /// <summary>
        /// Reads the box even when InitialiseControl hid it for the current type.
        /// </summary>
        public bool bPosted
        {
            get
            {
                return chkPost.Checked;
            }
        }

        #endregion

    }
}
