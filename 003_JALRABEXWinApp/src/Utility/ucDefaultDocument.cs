/*
 * Builds the defaults editor as stacked label-and-textbox rows, each placed at iTop, which then
 * moves down, so the order of calls fixes the order on screen. ucDefaultDocument adds the
 * reference and subject rows, and AddTail adds the rows both types share. ucDefaultVoucher drops
 * the base rows and lays out a payment-mode row before calling AddTail itself. FormShow loads the
 * values and the getters read them back; the two property strings pass through unshown, and the
 * Layout button can replace the layout one.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    /// <summary>
    /// The defaults of one document type on the Default Setting form: reference, subject, remark,
    /// title, the five reference captions, and the other and layout properties it carries along.
    /// </summary>
    public class ucDefaultDocument : UserControl
    {
        /// <summary>
        /// The type handed to the layout dialog; Initialise sets it, and should run before the
        /// Layout button is used.
        /// </summary>
        protected string sType = "";
        protected string sProperty = "";
        protected string sDocuLayout = "";
        protected ccTextBox txtRef, txtSubject, txtRemark, txtTitle, txtRef1, txtRef2, txtRef3, txtRef4, txtRef5;
        protected ccCheckBox chkRef;
        /// <summary>
        /// The top of the next row; AddText moves it down 27 per row. For a document: Reference 5,
        /// Subject 32, Remark 59, Title 126, Reference 1 at 153 through Reference 5 at 261, so
        /// Height ends at 293.
        /// </summary>
        protected int iTop = 5;

        public ucDefaultDocument()
        {
            Width = 600;
            txtRef = AddText("Reference");
            // AddText has already advanced iTop, so iTop - 27 puts the check box on the Reference
            // row.
            chkRef = new ccCheckBox { Text = "Check reference", Location = new Point(330, iTop - 27), Size = new Size(200, 22) };
            Controls.Add(chkRef);
            txtSubject = AddText("Subject");
            AddTail();
        }

        protected void AddTail()
        {
            txtRemark = AddText("Remark");
            txtRemark.Multiline = true;
            txtRemark.Height = 60;
            // The remark box is 60 high, more than one 27 row, so 40 more keeps the title row
            // below it (59 + 27 + 40 = 126).
            iTop += 40;
            txtTitle = AddText("Document Title");
            // The layout properties are changed as the SOA and JE layout buttons of frmDefaultReg do;
            // cancelling keeps the previous layout.
            Button btnLayout = new Button { Text = "Layout", Location = new Point(330, iTop - 27), Size = new Size(80, 25) };
            btnLayout.Click += (sender, e) =>
            {
                // The dialog opens on the current layout, so a second edit starts from the result
                // of the first.
                JALRABEX.WinApp.frmDocuProperty frm = new JALRABEX.WinApp.frmDocuProperty(sDocuLayout, sType, true, false);
                if (frm.ShowDialog() != DialogResult.Cancel) sDocuLayout = frm.PropertyXML;
            };
            Controls.Add(btnLayout);
            txtRef1 = AddText("Reference 1");
            txtRef2 = AddText("Reference 2");
            txtRef3 = AddText("Reference 3");
            txtRef4 = AddText("Reference 4");
            txtRef5 = AddText("Reference 5");
            Height = iTop + 5;
        }

        /// <summary>
        /// Adds the label at x 5, 3 pixels lower to line up with the text, and a 200-wide textbox
        /// at x 120 on the current row, then moves iTop on.
        /// </summary>
        protected ccTextBox AddText(string sLabel)
        {
            Controls.Add(new Label { Text = sLabel, Location = new Point(5, iTop + 3), Size = new Size(115, 20) });
            ccTextBox txt = new ccTextBox { Location = new Point(120, iTop), Size = new Size(200, 22) };
            Controls.Add(txt);
            iTop += 27;
            return txt;
        }

        public void Initialise(string sType)
        {
            this.sType = sType;
        }

        public void FormShow(string sRef, bool bRef, string sSubject, string sRemark, string sTitle, string sRef1, string sRef2, string sRef3,
                             string sRef4, string sRef5, string sOtherProperties, string sDocuProperties)
        {
            txtRef.Text = sRef;
            chkRef.Checked = bRef;
            txtSubject.Text = sSubject;
            ShowCommon(sRemark, sTitle, sRef1, sRef2, sRef3, sRef4, sRef5, sOtherProperties, sDocuProperties);
        }

        protected void ShowCommon(string sRemark, string sTitle, string sRef1, string sRef2, string sRef3, string sRef4, string sRef5,
                                  string sOtherProperties, string sDocuProperties)
        {
            txtRemark.Text = sRemark;
            txtTitle.Text = sTitle;
            txtRef1.Text = sRef1;
            txtRef2.Text = sRef2;
            txtRef3.Text = sRef3;
            txtRef4.Text = sRef4;
            txtRef5.Text = sRef5;
            // Null is stored as empty, because Property passes sProperty to Regex.Replace, which
            // throws on null input.
            sProperty = sOtherProperties ?? "";
            sDocuLayout = sDocuProperties ?? "";
        }

        public string Ref { get { return txtRef.Text; } }
        public bool bRef { get { return chkRef.Checked; } }
        public string Subject { get { return txtSubject.Text; } }
        public string Remark { get { return txtRemark.Text; } }
        public string Title { get { return txtTitle.Text; } }
        public string Ref1 { get { return txtRef1.Text; } }
        public string Ref2 { get { return txtRef2.Text; } }
        public string Ref3 { get { return txtRef3.Text; } }
        public string Ref4 { get { return txtRef4.Text; } }
        public string Ref5 { get { return txtRef5.Text; } }
        public string DocuLayout { get { return sDocuLayout; } }

        /// <summary>
        /// The other properties as loaded, less the CopyRemark and HideDOPrice tags that the form
        /// appends again from its own check boxes.
        /// </summary>
        public string Property
        {
            // An optional newline before each tag goes with it, \1 makes the closing tag match the
            // opening one, and [^<]* matches only plain text. Example:
            // "<A>1</A>\n<CopyRemark>Y</CopyRemark>" becomes "<A>1</A>".
            get { return Regex.Replace(sProperty, @"\n?<(CopyRemark|HideDOPrice)>[^<]*</\1>", ""); }
        }
    }

    /// <summary>
    /// The defaults of a voucher type (RV, PV, PC): payment mode in place of reference and subject.
    /// </summary>
    public class ucDefaultVoucher : ucDefaultDocument
    {
        private ccComboBox cboMode;

        public ucDefaultVoucher()
        {
            // The base constructor has already built the reference, subject and shared rows;
            // clearing them lets the layout start again from the top. txtRef and txtSubject keep
            // their earlier textboxes, which are no longer on the control.
            Controls.Clear();
            iTop = 5;
            Controls.Add(new Label { Text = "Payment Mode", Location = new Point(5, iTop + 3), Size = new Size(115, 20) });
            cboMode = new ccComboBox { Location = new Point(120, iTop), Size = new Size(200, 22) };
            Controls.Add(cboMode);
            chkRef = new ccCheckBox { Text = "Check reference", Location = new Point(330, iTop), Size = new Size(200, 22) };
            Controls.Add(chkRef);
            iTop += 27;
            // The shared rows start at 32: Remark at 32, Title at 99, Reference 5 at 234, and
            // Height ends at 266.
            AddTail();
        }

        /// <summary>
        /// This hides the base method rather than overriding it, so the mode combo is loaded only
        /// when the call goes through a ucDefaultVoucher reference.
        /// </summary>
        public new void Initialise(string sType)
        {
            base.Initialise(sType);
            JALRABEX.WinApp.JALRABEXLoadCombo.loadCboMode(cboMode, "");
        }

        public void FormShow(string sMode, bool bRef, string sRemark, string sTitle, string sRef1, string sRef2, string sRef3,
                             string sRef4, string sRef5, string sOtherProperties, string sDocuProperties)
        {
            JALRABEXCombobox.SetSelectedValue(cboMode, sMode);
            chkRef.Checked = bRef;
            ShowCommon(sRemark, sTitle, sRef1, sRef2, sRef3, sRef4, sRef5, sOtherProperties, sDocuProperties);
        }

        public string Mode { get { return JALRABEXCombobox.GetSelectedValueString(cboMode); } }
    }
}
