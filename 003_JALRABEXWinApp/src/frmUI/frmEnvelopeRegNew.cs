/*
 * Edits an envelope layout record made of a code, a font, an envelope size and two text blocks
 * (the address and the returning address) placed on a scaled preview. Each of the three preview
 * panels carries its model object in Tag: EnvelopeSize on pEnvelope and AddressContent on pAddr
 * and pAddrR. The property grid edits whichever object SelectControl picks. Grid edits reach the
 * panels through refreshLayout, and dragging or resizing a panel flows back into its Tag through
 * the Move and Resize handlers, converted from pixels by nFactor. Layouts are stored as an XML
 * fragment built by convertPropertiesToXml and parsed by loadEnvelopeProperties, and printing
 * reads the same fragment.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using static System.Linq.Enumerable;
using static JALRABEX.Utility.JALRABEXConvert;
using static JALRABEX.Utility.JALRABEXDate;
using static JALRABEX.WinApp.JALRABEXLoadCombo;
using static JALRABEX.Utility.JALRABEXMessageBox;
using static JALRABEX.Utility.JALRABEXUtility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmEnvelopeRegNew : JALRABEXFormBase
    {
        /// <summary>
        /// Business object for the current record. FormShow loads into it, FormMoveToDataClass
        /// fills it, and printEnvelopeSample reads sEnvelopeProperties from it, so printing uses
        /// whatever it last held.
        /// </summary>
        private JALRABEX.BusinessLayer.Envelope BOreg;
        /// <summary>
        /// Envelope nodes from EnvelopeSize.xml, kept so getEnvelopeSize can look up Width and
        /// Height by the Name attribute.
        /// </summary>
        private XmlNodeList lstNode_Envelope;
        /// <summary>
        /// Static so the nested EvSizeConverter, which holds no reference to the form, can offer
        /// these entries as the grid's dropdown values. FormInit rebuilds it on each load.
        /// </summary>
        public static List<PaperSize> l_EvSizeList;

        // No Move/Resize write-back until FormClear or FormShow has put the contents in the Tags
        // (Mono scales the panels, and so moves them, before Load).
        private bool bChangeProperty = true;
        /// <summary>
        /// Pixels per millimetre in the preview. A 220 mm envelope is drawn 880 pixels wide, and a
        /// panel moved to Left 41 is stored as (41 + 3) / 4 = 11 mm.
        /// </summary>
        private decimal nFactor = 4;
        /// <summary>
        /// Name of the preview element whose object is in the grid: "pAddr", "pAddrR", "pEnvelope",
        /// or "" for none.
        /// </summary>
        private string sSelectedControl = "";

        public frmEnvelopeRegNew()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // FormInit runs first so that BOreg, lstNode_Envelope and the panel set-up are ready
            // before the base form is initialised.
            FormInit();
            base.InitialiseFormBase("EnvelopeReg", "rptChequeLayoutReg", JALRABEXFormBase.FormReportTypeEnum.Normal, false, false, true, false, true, "");
            this.Cursor = Cursors.Default;
        }

        private void FormInit()
        {
            // Created once per form on the public connection and reused for every load and save.
            BOreg = new JALRABEX.BusinessLayer.Envelope(CurrentAccess.cnPublic);

            //Load Combo
            JALRABEXLoadCombo.loadCboFont(cboFont);

            //Load Envelope
            XmlDocument doc = new XmlDocument();
            // Path is built from the binary folder. Each Envelope node must carry a Name
            // attribute, and getEnvelopeSize later reads Width and Height from these same nodes.
            doc.Load(CurrentAccess.sBinPath + "\\XML\\EnvelopeSize.xml");
            lstNode_Envelope = doc.GetElementsByTagName("Envelope");
            l_EvSizeList = new List<PaperSize>();
            // One PaperSize per Envelope node in file order, then "Custom" last.
            // loadEnvelopeProperties and refreshLayout use "Custom" for sizes not taken from the
            // file.
            foreach (XmlNode node in lstNode_Envelope)
                l_EvSizeList.Add(new PaperSize(node.Attributes["Name"].Value.ToString()));
            l_EvSizeList.Add(new PaperSize("Custom"));

            //Other Setting
            btnPrint.Initialise(JALRABEXScreenLayout.isSmallButton);
            // Both address panels are hosted in pEnvelope and set for moving. Their Move and
            // Resize events are what write positions back into the Tags.
            pAddr.Init(pEnvelope, csPanel.enumMoveOrResize.Move);
            pAddrR.Init(pEnvelope, csPanel.enumMoveOrResize.Move);

            //Base
            DisplayString = "Envelope Registration";
            // DisplayString also forms the prompt text in ItemDelete.
            UpdateString = "Envelope";
        }

        protected override void LoadTransationGridList()
        {
            // The list shows Id and code. The search condition from getSearchWhere goes on its own
            // line before ORDER BY.
            string sql = "SELECT iEnvelope_id AS Id, sEnvelopeCode AS sCode FROM jalrabexEnvelope";
            sql += Environment.NewLine + getSearchWhere("");
            sql += Environment.NewLine + "ORDER BY sEnvelopeCode";

            //FillGrdList
            DataTable dt = getDataTable(sql, false);
            FillGrdList(dt);
        }

        protected override void ReportShow()
        {
            base.ReportShow();
        }

        //------------------------------------------
        //Form Control
        //------------------------------------------

        protected override void FormClear()
        {
            // Write-back is blocked while defaults go in. refreshLayout, called from
            // defaultSetting, clears the flag itself on return.
            bChangeProperty = true;
            txtCode.Text = "";
            defaultSetting();
            ucAuditInfo.fillInfo("", "", "", "");
            // Clears the selection so the grid does not keep showing an object that has just been
            // replaced.
            SelectControl = "";
            bChangeProperty = false;
        }

        private void defaultSetting()
        {
            // Defaults are Arial and a new EnvelopeSize (DL, 220 x 110). The address block sits at
            // 1,1 mm with the placeholder lines the form's labels explain, and the returning block
            // sits at 1,36 mm with no text.
            cboFont.Text = "Arial";
            pEnvelope.Tag = new EnvelopeSize();
            pAddr.Tag = new AddressContent(1, 1, "[Attn]" + Environment.NewLine + "[Name]" + Environment.NewLine + "[Address1]" + Environment.NewLine + "[Address2]" + Environment.NewLine + "[Address3]");
            pAddrR.Tag = new AddressContent(1, 36, "");
            // An empty type redraws the envelope and both blocks from the new Tags.
            refreshLayout("");
        }

        protected override bool FormShow(JALRABEXFormBase.FormShowTypeEnum FormShowType)
        {
            // Only Normal loads data. Log and Import report NOT_IMPLEMENT and return false before
            // any control changes. Any other value goes on with BOreg as it is.
            switch (FormShowType)
            {
                case JALRABEXFormBase.FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    break;

                case JALRABEXFormBase.FormShowTypeEnum.Log:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;

                case JALRABEXFormBase.FormShowTypeEnum.Import:
                    JALRABEXUtility.ShowMessage("NOT_IMPLEMENT", "");
                    return false;
            }
            bChangeProperty = true;
            txtCode.Text = BOreg.sEnvelopeCode;

            // Replaces all three Tags and already redraws once.
            loadEnvelopeProperties(BOreg.sEnvelopeProperties);
            ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);
            refreshLayout("");
            SelectControl = "";
            bChangeProperty = false;
            return true;
        }

        /// <summary>
        /// Parses a stored fragment into new EnvelopeSize and AddressContent objects. These are put
        /// into the Tags only at the end, so a failure part way through leaves the three Tags as
        /// they were, although the font may already be set.
        /// </summary>
        private void loadEnvelopeProperties(string sProperties)
        {
            EnvelopeSize envelopesize = new EnvelopeSize();
            AddressContent addressContent = new AddressContent();
            AddressContent returncontent = new AddressContent();

            XmlDocument doc = new XmlDocument();
            // convertPropertiesToXml writes several top-level elements (Font, Size, Address,
            // Return), so a Properties root is added to make the text a well-formed document.
            doc.LoadXml("<Properties>" + sProperties + "</Properties>");//Legacy fix without <Properties>

            XmlNode node = doc.GetElementsByTagName("Font")[0];
            cboFont.Text = node.InnerText;

            // With no Size element at all, the envelope falls back to A4 from the size file.
            if (doc.GetElementsByTagName("Size").Count == 0)
            {
                Point size = getEnvelopeSize("A4");
                envelopesize.PaperSize.sizevalue = "A4";
                envelopesize.Width = size.X;
                envelopesize.Height = size.Y;
            }
            else
            {
                node = doc.GetElementsByTagName("Size")[0];
                // GetElementsByTagName searches in document order and also finds the font Size
                // elements inside Address and Return. When the first match is not a direct child
                // of Properties, the record has no envelope Size, and A4 is used again.
                if (node.ParentNode.Name == "Properties")
                {
                    envelopesize.PaperSize.sizevalue = node.Attributes["Name"].Value;
                    // Only Custom keeps the stored Width and Height. A named size takes its
                    // dimensions from the size file, and a name missing from the file gives 0 x 0
                    // through getEnvelopeSize.
                    if (node.Attributes["Name"].Value == "Custom")
                    {
                        envelopesize.Width = JALRABEXConvert.ToInt32(node.Attributes["Width"].Value);
                        envelopesize.Height = JALRABEXConvert.ToInt32(node.Attributes["Height"].Value);
                    }
                    else
                    {
                        Point size = getEnvelopeSize(node.Attributes["Name"].Value);
                        envelopesize.Width = size.X;
                        envelopesize.Height = size.Y;
                    }
                }
                else
                {
                    envelopesize.PaperSize.sizevalue = "A4";
                    Point size = getEnvelopeSize("A4");
                    envelopesize.Height = size.Y;
                    envelopesize.Width = size.X;
                }
            }

            node = doc.GetElementsByTagName("Address")[0];
            // Child elements are applied in document order. Unknown names are ignored, and missing
            // ones keep the AddressContent defaults.
            foreach (XmlNode item in node.ChildNodes)
            {
                switch (item.Name)
                {
                    case "Content":
                        addressContent.Text = item.InnerText;
                        break;

                    case "Left":
                        addressContent.Left = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Top":
                        addressContent.Top = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Width":
                        addressContent.Width = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Height":
                        addressContent.Height = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Size":
                        addressContent.FontSize = JALRABEXConvert.ToInt32(item.InnerText);
                        break;

                    case "Space":
                        // Example: a stored 3 becomes 2, while 0 and negative values are kept. If
                        // both Space and LSpace appear, whichever comes later wins.
                        int space = JALRABEXConvert.ToInt32(item.InnerText);
                        if (space > 0) space--;//Fall back. Previously is [Space] + 1
                        addressContent.TextSpacing = space;
                        break;

                    case "LSpace":
                        // LSpace is the form written by getXMLString, so it is taken unchanged.
                        addressContent.TextSpacing = JALRABEXConvert.ToInt32(item.InnerText);
                        break;
                }
            }

            node = doc.GetElementsByTagName("Return")[0];
            // Same element handling as for Address, applied to the returning address.
            foreach (XmlNode item in node.ChildNodes)
            {
                switch (item.Name)
                {
                    case "Content":
                        returncontent.Text = item.InnerText;
                        break;

                    case "Left":
                        returncontent.Left = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Top":
                        returncontent.Top = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Width":
                        returncontent.Width = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Height":
                        returncontent.Height = JALRABEXConvert.ToDecimal(item.InnerText);
                        break;

                    case "Size":
                        returncontent.FontSize = JALRABEXConvert.ToInt32(item.InnerText);
                        break;

                    case "Space":
                        int space = JALRABEXConvert.ToInt32(item.InnerText);
                        if (space > 0) space--;//Fall back. Previously is [Space] + 1
                        returncontent.TextSpacing = space;
                        break;

                    case "LSpace":
                        returncontent.TextSpacing = JALRABEXConvert.ToInt32(item.InnerText);
                        break;
                }
            }

            // All three Tags are set together and then redrawn in one pass.
            pEnvelope.Tag = envelopesize;
            pAddr.Tag = addressContent;
            pAddrR.Tag = returncontent;
            refreshLayout("");
        }

        protected override bool FormValidate()
        {
            // Code is mandatory, and ShowMessage's result is returned as the validation result.
            if (txtCode.Text == "") return JALRABEXUtility.ShowMessage("MANDATORY");
            else
            {
                EnvelopeSize EvSize = (EnvelopeSize)pEnvelope.Tag;
                AddressContent addrc = (AddressContent)pAddr.Tag;
                AddressContent returnaddrc = (AddressContent)pAddrR.Tag;
                // Each block must end inside the envelope on the right and bottom edges, in mm.
                // Example: an envelope 220 wide with a block at Left 130 and Width 100 reaches 230
                // and is rejected. Left and top edges are not checked here.
                if (EvSize.Width < (addrc.Left + addrc.Width) || EvSize.Height < (addrc.Top + addrc.Height))
                {
                    JALRABEXMessageBox.Show("Address has been set outside the envelope size", "Cancel");
                    return false;
                }
                else if (EvSize.Width < (returnaddrc.Left + returnaddrc.Width) || EvSize.Height < (returnaddrc.Top + returnaddrc.Height))
                {
                    // Reached only when the address block passed, so at most one message is shown.
                    JALRABEXMessageBox.Show("Returning address has been set outside the envelope size", "Cancel");
                    return false;
                }
            }
            return true;
        }

        protected override void FormMoveToDataClass()
        {
            // Insert stamps are set only when adding. Last-update stamps are set on every save.
            if (FormState == JALRABEXFormBase.FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sEnvelopeCode = txtCode.Text;
            // The layout is serialised from the Tag objects, not read from the panels.
            BOreg.sEnvelopeProperties = convertPropertiesToXml();
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        /// <summary>
        /// Builds the fragment without a root element. loadEnvelopeProperties and
        /// printEnvelopeSample both wrap it in Properties before parsing. Content text goes through
        /// convertStringtoXML, while the font name is written as it is.
        /// </summary>
        private string convertPropertiesToXml()
        {
            //GET SETTINGS
            EnvelopeSize Size = (EnvelopeSize)pEnvelope.Tag;
            AddressContent Address = (AddressContent)pAddr.Tag;
            AddressContent Return = (AddressContent)pAddrR.Tag;

            string sProperties = "<Font>" + cboFont.Text + "</Font>";
            sProperties += Environment.NewLine + Size.getXMLString();

            sProperties += Environment.NewLine + "<Address>";
            sProperties += Environment.NewLine + Address.getXMLString();
            sProperties += Environment.NewLine + "</Address>";

            sProperties += Environment.NewLine + "<Return>";
            sProperties += Environment.NewLine + Return.getXMLString();
            sProperties += Environment.NewLine + "</Return>";

            return sProperties;
        }

        protected override void ItemNew()
        {
            base.ItemNew();
            // New and Copy let the code be typed, while Edit locks it.
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            // Clears the audit stamps of the source record so they are not shown for the copy.
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        protected override void ItemEdit()
        {
            base.ItemEdit();
            // The code cannot change on an existing record.
            txtCode.Enabled = false;
        }

        protected override void ItemDelete()
        {
            try
            {
                // Nothing is deleted unless the user confirms. With DisplayString the prompt reads
                // "Delete this Envelope Registration?".
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete"))
                {
                    JALRABEX.BusinessLayer.Envelope BO = new JALRABEX.BusinessLayer.Envelope(CurrentAccess.cnPublic);
                    BO.LoadByPK(CurrentId);
                    // Deletes by CurrentId, then marks the table as updated and refreshes the
                    // cached envelope buffer before the base form moves on.
                    BOreg.DeleteByPK(CurrentId);

                    JALRABEXUtility.updateTableLastUpdate("jalrabexEnvelope");
                    CurrentAccess.buffer.bfEnvelope.Refresh();
                    base.ItemDelete();
                }
            }
            catch (Exception ex)
            {
                // On failure the error is published and shown, and base.ItemDelete is skipped.
                JALRABEXException.Publish(ex);
                JALRABEXUtility.ShowMessage(ex.Message, "ItemDelete()");
            }
        }

        protected override bool ItemInsert()
        {
            try
            {
                // A new row starts with concurrency id 1.
                BOreg.iConcurrency_id = 1;
                BOreg.Insert();
                JALRABEXUtility.updateTableLastUpdate("jalrabexEnvelope");
                CurrentAccess.buffer.bfEnvelope.Refresh();

                // LastId takes the id held by BOreg after Insert, for the base form to use.
                LastId = BOreg.iEnvelope_id;
                return true;
            }
            catch (Exception ex)
            {
                JALRABEXException.Publish(ex);
                JALRABEXUtility.ShowMessage(ex.Message, "ItemInsert()");
                return false;
            }
        }

        protected override bool ItemUpdate()
        {
            try
            {
                // Updates by the id BOreg holds from its last LoadByPK, not by CurrentId.
                BOreg.UpdateByPK(BOreg.iEnvelope_id);
                JALRABEXUtility.updateTableLastUpdate("jalrabexEnvelope");
                CurrentAccess.buffer.bfEnvelope.Refresh();

                LastId = BOreg.iEnvelope_id;
                return true;
            }
            catch (Exception ex)
            {
                JALRABEXException.Publish(ex);
                JALRABEXUtility.ShowMessage(ex.Message, "ItemUpdate()");
                return false;
            }
        }

        //------------------------------------------
        //Control Event
        //------------------------------------------

        private void pEnvelope_Click(object sender, EventArgs e)
        {
            // Clicking the white envelope area puts the envelope size into the grid.
            SelectControl = "pEnvelope";
        }

        private void splitContainer2_Panel1_Click(object sender, EventArgs e)
        {
            // Clicking the grey area around the envelope clears the selection.
            SelectControl = "";
        }

        /// <summary>
        /// Setting the name drives both the selection highlight and the grid object. Any value
        /// other than the three known names acts as "".
        /// </summary>
        public string SelectControl
        {
            get
            {
                return sSelectedControl;
            }

            set
            {
                sSelectedControl = value;
                if (sSelectedControl == "pAddr")
                {
                    pAddr.Selected = true;
                    pAddrR.Selected = false;
                    // The grid gets the Tag object itself, so edits change it directly, and
                    // pgProperty_PropertyValueChanged only needs to redraw.
                    pgProperty.SelectedObject = pAddr.Tag;
                }
                else if (sSelectedControl == "pAddrR")
                {
                    pAddr.Selected = false;
                    pAddrR.Selected = true;
                    pgProperty.SelectedObject = pAddrR.Tag;
                }
                else if (sSelectedControl == "pEnvelope")
                {
                    pAddr.Selected = false;
                    pAddrR.Selected = false;
                    pgProperty.SelectedObject = pEnvelope.Tag;
                }
                else
                {
                    pAddr.Selected = false;
                    pAddrR.Selected = false;
                    pgProperty.SelectedObject = null;
                }
            }
        }

        private void pAddr_MouseDown(object sender, MouseEventArgs e)
        {
            SelectControl = "pAddr";
        }

        private void pAddr_Move(object sender, EventArgs e)
        {
            // Ignored while code is placing the panels (refreshLayout, FormClear, FormShow).
            // Otherwise the rounded pixel positions would overwrite the stored mm values.
            if (bChangeProperty) return;

            AddressContent content = (AddressContent)pAddr.Tag;
            // Reverses refreshLayout's -3 pixel offset. Example: panel Left 1 gives (1 + 3) / 4 =
            // 1 mm.
            content.Left = (decimal)(pAddr.Left + 3) / nFactor;
            content.Top = (decimal)(pAddr.Top + 3) / nFactor;
            // Reassigning the object makes the grid show the new values.
            pgProperty.SelectedObject = pAddr.Tag;
        }

        private void pAddr_Resize(object sender, EventArgs e)
        {
            if (bChangeProperty) return;

            AddressContent content = (AddressContent)pAddr.Tag;
            // Converts csPanel's PanelWidth and PanelHeight by nFactor, so 400 pixels become 100
            // mm. The Width and Height setters raise anything under 20 mm to 20.
            content.Width = (decimal)pAddr.PanelWidth / nFactor;
            content.Height = (decimal)pAddr.PanelHeight / nFactor;
            pgProperty.SelectedObject = pAddr.Tag;
        }

        private void pAddrR_MouseDown(object sender, MouseEventArgs e)
        {
            SelectControl = "pAddrR";
        }

        private void pAddrR_Move(object sender, EventArgs e)
        {
            if (bChangeProperty) return;

            AddressContent content = (AddressContent)pAddrR.Tag;
            // Same conversion as pAddr_Move, applied to the returning address.
            content.Left = (decimal)(pAddrR.Left + 3) / nFactor;
            content.Top = (decimal)(pAddrR.Top + 3) / nFactor;
            pgProperty.SelectedObject = pAddrR.Tag;
        }

        private void pAddrR_Resize(object sender, EventArgs e)
        {
            if (bChangeProperty) return;

            AddressContent content = (AddressContent)pAddrR.Tag;
            // Same conversion as pAddr_Resize, applied to the returning address.
            content.Width = (decimal)pAddrR.PanelWidth / nFactor;
            content.Height = (decimal)pAddrR.PanelHeight / nFactor;
            pgProperty.SelectedObject = pAddrR.Tag;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Copies the form into BOreg first because printEnvelopeSample reads
            // BOreg.sEnvelopeProperties. Unsaved edits are therefore printed, and BOreg holds them
            // afterwards.
            FormMoveToDataClass();
            printEnvelopeSample();
        }

        //------------------------------------------
        //Function Control
        //------------------------------------------

        //Get Envelope Size
        private Point getEnvelopeSize(string sEnvelope)
        {
            // Searches by Name in file order. The first match wins, and no match gives (0, 0).
            Point result = new Point(0, 0);
            foreach (XmlNode node in lstNode_Envelope)
            {
                if (node.Attributes["Name"].Value == sEnvelope)
                {
                    result.X = JALRABEXConvert.ToInt32(node.Attributes["Width"].Value);
                    result.Y = JALRABEXConvert.ToInt32(node.Attributes["Height"].Value);
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Offset that would centre the address block. Example: envelope 220 x 110 and block 100 x
        /// 30 give (60, 40). Any conversion failure gives (0, 0).
        /// </summary>
        private Point getEnvelopeCenter()
        {
            Point result = new Point(0, 0);
            EnvelopeSize Size = (EnvelopeSize)pEnvelope.Tag;
            AddressContent addr = (AddressContent)pAddr.Tag;
            try
            {
                result.X = JALRABEXConvert.ToInt32((Size.Width - addr.Width) / 2);
                result.Y = JALRABEXConvert.ToInt32((Size.Height - addr.Height) / 2);
            }
            catch
            {
                result = new Point(0, 0);
            }
            return result;
        }

        protected override void printEnvelope()
        {
            // Reloads the saved record by CurrentId, so the stored layout is printed rather than
            // the form's edits.
            BOreg.LoadByPK(CurrentId);
            printEnvelopeSample();
        }

        private void printEnvelopeSample()
        {
            // A single row holds the sample lines for the report.
            DataSet ds = JALRABEXUtility.createEnvelopeDataSet();
            ds.Tables[0].Rows.Add();
            string Address = "", Return = "";

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Properties>" + BOreg.sEnvelopeProperties + "</Properties>");
            // Takes the Content elements under Address and Return. If either is repeated, the
            // later one wins.
            XmlNodeList nodelist = doc.GetElementsByTagName("Content");
            foreach (XmlNode node in nodelist)
            {
                if (node.ParentNode.Name == "Address") Address = node.InnerText;
                else if (node.ParentNode.Name == "Return") Return = node.InnerText;
            }

            string[] strings = Address.Split('\n');
            for (int i = 0; i < strings.Length; i++)
                ds.Tables[0].Rows[0]["sAddress" + i] = strings[i];

            strings = Return.Split('\n');
            for (int i = 0; i < strings.Length; i++)
                ds.Tables[0].Rows[0]["sReturn" + i] = strings[i];

            // The report layout is generated from the same properties before the report file is
            // opened.
            JALRABEXEnvelope.CreateEnvelopeLayout(BOreg.sEnvelopeProperties, true);
            string sReportPath = CurrentAccess.sConfigPath + "\\Reports\\Envelope2.rdlc";
            JALRABEXPrint z_JALRABEXPrint = new JALRABEXPrint(sReportPath, "dtEnvelope", ds);
            z_JALRABEXPrint.StartPosition = FormStartPosition.CenterScreen;
            z_JALRABEXPrint.ShowDialog();
        }

        //------------------------------------------
        //Bussiness Logic
        //------------------------------------------

        private void pgProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Only the selected element is redrawn. With nothing selected the grid holds no
            // object, so no edit arrives.
            if (sSelectedControl != "") refreshLayout(sSelectedControl);
        }

        /// <summary>
        /// AutoSize label at x 0 and the given top. Font(string, float) takes the size in points.
        /// </summary>
        private Label createLabel(string sText, int iTop, string sFontName, int iFontSize)
        {
            Label result = new Label();
            result.AutoSize = true;
            result.Text = sText;
            result.Location = new Point(0, iTop);
            result.Font = new Font(sFontName, iFontSize);
            return result;
        }

        /// <summary>
        /// Pushes Tag values onto the preview. sType "" redraws everything, while "pEnvelope",
        /// "pAddr" or "pAddrR" redraws one element. bChangeProperty stays true throughout so the
        /// Move and Resize events raised here do not write back.
        /// </summary>
        public void refreshLayout(string sType)
        {
            bChangeProperty = true;
            Point maxLocation;
            if (sType == "" || sType == "pEnvelope")
            {
                EnvelopeSize Size = (EnvelopeSize)pEnvelope.Tag;
                if (Size.PaperSize == null) Size.PaperSize.sizevalue = "Custom";
                // A named size always overrides Width and Height from the file, so grid edits to
                // Width or Height take effect only under Custom.
                if (Size.PaperSize.sizevalue != "Custom")
                {
                    Point sp = getEnvelopeSize(Size.PaperSize.sizevalue);
                    Size.Width = sp.X;
                    Size.Height = sp.Y;
                }

                // Extent of the two panels as they sit on screen now. In a full redraw this is
                // taken before the panels are moved from their Tags below.
                maxLocation = new Point(Math.Max(pAddr.Left + pAddr.Width, pAddrR.Left + pAddrR.Width), Math.Max(pAddr.Top + pAddr.Height, pAddrR.Top + pAddrR.Height));
                int width = JALRABEXConvert.ToInt32(Size.Width * nFactor);
                int height = JALRABEXConvert.ToInt32(Size.Height * nFactor);

                // The envelope is never drawn smaller than the blocks. If it is, it grows,
                // switches to Custom and stores the new size back in mm. Example: the blocks reach
                // 1003 pixels against an envelope of 880, so width becomes 997 and Width 249.25
                // mm.
                if (width < maxLocation.X - 6)
                {
                    Size.PaperSize.sizevalue = "Custom";
                    width = maxLocation.X - 6;
                    Size.Width = width / nFactor;
                }

                if (height < maxLocation.Y - 6)
                {
                    Size.PaperSize.sizevalue = "Custom";
                    height = maxLocation.Y - 6;
                    Size.Height = height / nFactor;
                }

                pEnvelope.Size = new Size(width, height);
            }

            maxLocation = new Point(-3, -3);
            if (sType == "" || sType == "pAddr")
            {
                //Refresh Size and Location
                AddressContent content = (AddressContent)pAddr.Tag;
                // The panel sits 3 pixels outside its content on each side. Example: Left 1 and
                // Top 1 give (1, 1), while Width 100 and Height 30 give 406 x 126.
                pAddr.Location = new Point(JALRABEXConvert.ToInt32(content.Left * nFactor) - 3, JALRABEXConvert.ToInt32(content.Top * nFactor) - 3);
                pAddr.Size = new Size(JALRABEXConvert.ToInt32(content.Width * nFactor) + 6, JALRABEXConvert.ToInt32(content.Height * nFactor) + 6);

                //Refresh PanelContent
                List<Control> actrl = new List<Control>();
                int TopPos = 0;
                // One label per line split on '\n', stacked top to bottom.
                var contents = content.Text.Split('\n');
                foreach (var item in contents)
                {
                    Label label = createLabel(item, TopPos, cboFont.Text, content.FontSize);
                    actrl.Add(label);
                    using (Graphics ctx = this.CreateGraphics())
                    {
                        // Text is measured with wrapping at 495 pixels. The next label starts at
                        // the rounded-up height plus TextSpacing, so a 19.3 pixel line with
                        // spacing 1 puts the next one at 21.
                        SizeF strSize = ctx.MeasureString(label.Text, label.Font, 495); //default page is 500, with 5 pixel margin
                        TopPos = TopPos + (int)Math.Ceiling(strSize.Height) + JALRABEXConvert.ToInt32(content.TextSpacing);
                    }
                }

                pAddr.addControl(actrl.ToArray());
                pAddr.Refresh();
            }

            if (sType == "" || sType == "pAddrR")
            {
                //Refresh Size and Location
                AddressContent content = (AddressContent)pAddrR.Tag;
                pAddrR.Location = new Point(JALRABEXConvert.ToInt32(content.Left * nFactor) - 3, JALRABEXConvert.ToInt32(content.Top * nFactor) - 3);
                pAddrR.Size = new Size(JALRABEXConvert.ToInt32(content.Width * nFactor) + 6, JALRABEXConvert.ToInt32(content.Height * nFactor) + 6);

                //Refresh PanelContent
                List<Control> actrl = new List<Control>();
                int TopPos = 0;
                var contents = content.Text.Split('\n');
                foreach (var item in contents)
                {
                    Label label = createLabel(item, TopPos, cboFont.Text, content.FontSize);
                    actrl.Add(label);
                    using (Graphics ctx = this.CreateGraphics())
                    {
                        SizeF strSize = ctx.MeasureString(label.Text, label.Font, 495); //default page is 500, with 5 pixel margin
                        TopPos = TopPos + (int)Math.Ceiling(strSize.Height) + JALRABEXConvert.ToInt32(content.TextSpacing);
                    }
                }

                pAddrR.addControl(actrl.ToArray());
                pAddrR.Refresh();
            }

            // Write-back is enabled again only after every requested element is placed.
            bChangeProperty = false;
        }

        #region Declaration

        /// <summary>
        /// Wraps a size name so the grid shows it through ToString and the converter can hand back
        /// list entries.
        /// </summary>
        public class PaperSize
        {
            public string sizevalue;

            public override string ToString()
            {
                return sizevalue;
            }

            public PaperSize()
            {
            }

            public PaperSize(string aValue)
            {
                sizevalue = aValue;
            }
        }

        /// <summary>
        /// Turns PaperSize into a dropdown in the grid, filled from l_EvSizeList. Typed text must
        /// match a name exactly, and the shared list entry is returned. Any other value goes to the
        /// base converter.
        /// </summary>
        private class EvSizeConverter : TypeConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(l_EvSizeList);
            }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                if (sourceType == typeof(string))
                    return true;
                return base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                if (value is string)
                {
                    foreach (PaperSize item in l_EvSizeList)
                    {
                        if (item.sizevalue == (string)value)
                            return item;
                    }
                }
                return base.ConvertFrom(context, culture, value);
            }
        }

        /// <summary>
        /// Object edited in the grid for each address block. Its attributes set the grid categories
        /// and descriptions. Values are in mm except FontSize.
        /// </summary>
        public class AddressContent
        {
            [Category("Location")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            public decimal Left
            {
                get { return nLeft; }
                set { nLeft = value; }
            }

            [Category("Location")]
            [DefaultValue(0)]
            [Description("Measurement in mm")]
            public decimal Top
            {
                get { return nTop; }
                set { nTop = value; }
            }

            [Category("Font")]
            [DefaultValue(12)]
            [Description("Measurement in pt")]
            public int FontSize
            {
                get { return iFontSize; }
                set { iFontSize = value; }
            }

            [Category("Size")]
            [DefaultValue(100)]
            [Description("Measurement in mm. Minimum width required is 20 mm")]
            public decimal Width
            {
                get { return nWidth; }
                set
                {
                    // Example: 15 becomes 20. This applies on load, on grid edits and on panel
                    // resizes alike.
                    if (value < 20) nWidth = 20;
                    else nWidth = value;
                }
            }

            [Category("Size")]
            [DefaultValue(30)]
            [Description("Measurement in mm. Minimum height required is 20 mm")]
            public decimal Height
            {
                get
                {
                    return nHeight;
                }
                set
                {
                    if (value < 20) nHeight = 20;
                    else nHeight = value;
                }
            }

            [Category("Setting")]
            [DefaultValue(1)]
            [Description("Measurement in mm")]
            public int TextSpacing
            {
                get { return iTextSpace; }
                set { iTextSpace = value; }
            }

            [Category("Setting")]
            [DefaultValue(true)]
            [Description("")]
            public bool Visible
            {
                get { return iVisible; }
                set { iVisible = value; }
            }

            [Category("Content")]
            [DefaultValue("")]
            [Description("Content")]
            [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
            public string Text
            {
                get { return iText; }
                set { iText = value; }
            }

            private decimal nLeft = 0;
            private decimal nTop = 0;
            private int iFontSize = 12;
            private decimal nWidth = 100;
            private decimal nHeight = 30;
            private int iTextSpace = 1;
            private bool iVisible = true;
            /// <summary>
            /// The three-argument constructor replaces this text, which is how the returning block
            /// starts empty.
            /// </summary>
            private string iText = "[Attn]" + Environment.NewLine + "[Name]" + Environment.NewLine + "[Address1]" + Environment.NewLine + "[Address2]" + Environment.NewLine + "[Address3]";

            public AddressContent()
            {
            }

            public AddressContent(decimal left, decimal top, string text)
            {
                nLeft = left;
                nTop = top;
                iText = text;
            }

            public string getXMLString()
            {
                // Only Content is escaped. Numbers use ToString with the current culture, Visible
                // is not written, and spacing goes out as LSpace, which the loader takes
                // unchanged.
                string result = "<Content>" + JALRABEXUtility.convertStringtoXML(Text) + "</Content>";
                result += Environment.NewLine + "<Left>" + Left.ToString() + "</Left>";
                result += Environment.NewLine + "<Top>" + Top.ToString() + "</Top>";
                result += Environment.NewLine + "<Width>" + Width.ToString() + "</Width>";
                result += Environment.NewLine + "<Height>" + Height.ToString() + "</Height>";
                result += Environment.NewLine + "<Size>" + FontSize.ToString() + "</Size>";
                result += Environment.NewLine + "<LSpace>" + TextSpacing.ToString() + "</LSpace>";
                return result;
            }
        }

        /// <summary>
        /// Grid object for the envelope. It defaults to DL at 220 x 110, and Width and Height
        /// accept any value here.
        /// </summary>
        public class EnvelopeSize
        {
            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm. Minimum width required is 20 mm")]
            public decimal Width
            {
                get { return iWidth; }
                set { iWidth = value; }
            }

            [Category("Size")]
            [DefaultValue(0)]
            [Description("Measurement in mm. Minimum height required is 20 mm")]
            public decimal Height
            {
                get { return iHeight; }
                set { iHeight = value; }
            }

            [Category("Paper")]
            [TypeConverter(typeof(EvSizeConverter))]
            [DefaultValue(0)]
            [Description("")]
            public PaperSize PaperSize
            {
                get { return aPaperSize; }
                set { aPaperSize = value; }
            }

            private decimal iWidth = 220;
            private decimal iHeight = 110;
            private PaperSize aPaperSize = new PaperSize("DL");

            public EnvelopeSize()
            {
            }

            public EnvelopeSize(decimal width, decimal height)
            {
                iWidth = width;
                iHeight = height;
            }

            public string getXMLString()
            {
                // Writes a self-closing Size element with Name, Width and Height attributes. The
                // loader uses Width and Height only when Name is Custom.
                return "<Size Name=\"" + PaperSize.ToString() + "\" Width=\"" + Width.ToString() + "\" Height=\"" + Height.ToString() + "\" />";
            }
        }

        #endregion Declaration
    }
}
