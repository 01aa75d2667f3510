/*
 * Load fills the envelope list. For a non-zero iBP_id it also loads the partner's code and name
 * and lists that partner's locations from the buffered bfBPLocation table. On Print, the selected
 * envelope's properties are wrapped in a <Properties> root. When no Size element appears anywhere
 * in them, oldLayoutData renders the address and return blocks as bitmaps. Otherwise the text from
 * getEnvelopeAddress is split into one line per column. Either way, a one-row data set goes with
 * the report path to JALRABEXPrint.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// Prints one envelope for a business partner (iBP_id): the envelope layout and the partner's
    /// address are chosen here, and the envelope is laid out as the batch envelope print does
    /// (frmBatchPrintEnv): layouts with a Size element use Envelope2.rdlc, older ones draw the
    /// address and the return address as pictures on Envelope.rdlc.
    /// </summary>
    public partial class frmEnvelopePrint : ccForm
    {
        /// <summary>
        /// Zero skips the partner lookup, so the name starts empty and the address list holds only
        /// locations whose sBPCode is empty.
        /// </summary>
        private int iBP_id;
        private string sBPCode = "";
        private string sBPName = "";

        public frmEnvelopePrint(int iBP_id)
        {
            InitializeComponent();
            this.iBP_id = iBP_id;
        }

        private void frmEnvelopePrint_Load(object sender, EventArgs e)
        {
            JALRABEXLoadCombo.loadCboEnvelope(cboEnvelope);
            if (cboEnvelope.Items.Count > 0) cboEnvelope.SelectedIndex = 0;

            if (iBP_id != 0)
            {
                BP bp = new BP(CurrentAccess.cnPublic);
                bp.LoadByPK(iBP_id);
                sBPCode = bp.sBPCode;
                sBPName = bp.sBPName;
            }
            txtName.Text = sBPName;
            // Quotes are doubled for the filter expression, so O'BRIEN becomes 'O''BRIEN'. Each
            // item's value is the location id, which Print uses to find the row again.
            foreach (DataRow dr in CurrentAccess.buffer.bfBPLocation.Data.Select("sBPCode = '" + sBPCode.Replace("'", "''") + "'"))
                cboAddress.Items.Add(new JALRABEXListItemString(dr["iBPLocation_id"] + "", dr["sBPLocationCode"] + " - " + dr["sBPLocationName"]));
            if (cboAddress.Items.Count > 0) cboAddress.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboEnvelope.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No envelope is selected");
                return;
            }
            if (cboAddress.SelectedIndex == -1)
            {
                JALRABEXMessageBox.Show("No address is selected");
                return;
            }

            Envelope env = new Envelope(CurrentAccess.cnPublic);
            env.LoadByPK(JALRABEXCombobox.GetSelectedValue(cboEnvelope));
            XmlDocument xmlProperties = new XmlDocument();
            xmlProperties.XmlResolver = null;
            xmlProperties.LoadXml("<Properties>" + env.sEnvelopeProperties + "</Properties>");

            // The id comes from an item built from this same table at load, so the first match is
            // the chosen location.
            DataRow drLocation = CurrentAccess.buffer.bfBPLocation.Data.Select("iBPLocation_id = " + JALRABEXConvert.ToInt32(JALRABEXCombobox.GetSelectedValueString(cboAddress)))[0];
            DataSet ds;
            string reportPath;
            if (xmlProperties.GetElementsByTagName("Size").Count == 0)
            {
                ds = oldLayoutData(xmlProperties, drLocation);
                JALRABEXEnvelope.CreateEnvelopeLayout(env.sEnvelopeProperties);
                reportPath = CurrentAccess.sConfigPath + @"\Reports\Envelope.rdlc";
            }
            else
            {
                ds = JALRABEXUtility.createEnvelopeDataSet();
                DataRow dr = ds.Tables[0].Rows.Add();
                string sAddress, sReturn;
                JALRABEXUtility.getEnvelopeAddress(xmlProperties, txtName.Text, drLocation, out sAddress, out sReturn);
                // Each line fills its own numbered column: "A\nB\nC" sets sAddress0 to A,
                // sAddress1 to B and sAddress2 to C. The return address is split the same way into
                // the sReturn columns.
                string[] stSplitter = sAddress.Split('\n');
                for (int i = 0; i < stSplitter.Length; i++) dr["sAddress" + i] = stSplitter[i];
                stSplitter = sReturn.Split('\n');
                for (int i = 0; i < stSplitter.Length; i++) dr["sReturn" + i] = stSplitter[i];
                JALRABEXEnvelope.CreateEnvelopeLayout(env.sEnvelopeProperties, false);
                reportPath = CurrentAccess.sConfigPath + @"\Reports\Envelope2.rdlc";
            }

            JALRABEXPrint print = new JALRABEXPrint(reportPath, "dtEnvelope", ds);
            print.StartPosition = FormStartPosition.CenterScreen;
            print.ShowDialog();
            // Closes once the print dialog returns, whatever its result.
            Close();
        }

        /// <summary>
        /// Returns five texts in the order Content, Width, Height, Space, Size. Child elements with
        /// other names are ignored and absent ones stay "". The named block must exist, since its
        /// first match is read directly. For example,
        /// &lt;Return&gt;&lt;Width&gt;300&lt;/Width&gt;&lt;/Return&gt; gives s[1] = "300".
        /// </summary>
        private static string[] getBlock(XmlDocument xmlProperties, string sName)
        {
            // Content, Width, Height, Space, Size of the Return or Address block
            string[] s = { "", "", "", "", "" };
            foreach (XmlNode xn in xmlProperties.GetElementsByTagName(sName)[0].ChildNodes)
            {
                int i = Array.IndexOf(new[] { "Content", "Width", "Height", "Space", "Size" }, xn.Name);
                if (i >= 0) s[i] = xn.InnerText;
            }
            return s;
        }

        private DataSet oldLayoutData(XmlDocument xmlProperties, DataRow drLocation)
        {
            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "AddressPic|Byte[]", "ReturnPic|Byte[]" });
            // The first Font element in the properties serves both blocks.
            string sFontName = xmlProperties.GetElementsByTagName("Font")[0].InnerText;
            string[] r = getBlock(xmlProperties, "Return");
            string[] a = getBlock(xmlProperties, "Address");

            // Only the address block has its placeholders replaced. The match is case-sensitive
            // and uses the name as typed in the dialog plus the chosen location's fields. The
            // return block is drawn as stored.
            string sAdd = a[0].Replace("[Name]", txtName.Text);
            sAdd = sAdd.Replace("[Address1]", drLocation["sBPLocationAddr1"] + "");
            sAdd = sAdd.Replace("[Address2]", drLocation["sBPLocationAddr2"] + "");
            sAdd = sAdd.Replace("[Address3]", drLocation["sBPLocationAddr3"] + "");
            sAdd = sAdd.Replace("[Attn]", drLocation["sBPLocationAttn"] + "");

            DataRow drh = ds.Tables[0].Rows.Add();
            drh["ReturnPic"] = JALRABEXConvert.String2Bmp(r[0], r[1], r[2], "0", r[3], sFontName, r[4]);
            drh["AddressPic"] = JALRABEXConvert.String2Bmp(sAdd, a[1], a[2], "0", a[3], sFontName, a[4]);
            return ds;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
