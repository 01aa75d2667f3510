/*
 * A modal dialog for choosing a PEPPOL response status for type "OR" or type "IR". Form_Load fills
 * the status list according to the type, and for IR it also fills the clarification category list.
 * Choosing a category in ccComboBox2 refills the reason codes in ccComboBox3. btnSelect validates
 * the choice and leaves it in the public fields sCode, sAction, sReason and sDesc for the caller
 * to read once the dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public partial class frmPeppolResponse : ccForm
    {
        /// <summary>
        /// Any type other than "OR" or "IR" leaves the status list empty, so Select can only report
        /// that no code is chosen.
        /// </summary>
        private string sType;
        /// <summary>
        /// Results read by the caller; btnSelect resets all four to empty before filling them, and
        /// they stay null if the dialog is cancelled without Select ever being pressed.
        /// </summary>
        public string sCode;
        public string sAction;
        public string sReason;
        public string sDesc;

        public frmPeppolResponse(string type)
        {
            InitializeComponent();
            this.sType = type;
        }
        
        public frmPeppolResponse(string type, string orderid, string customer)
        {
            InitializeComponent();
            this.sType = type;
            this.txtOrder.Text = "Order : " + orderid;
            // The caption switches to "Buyer : " here, replacing the designer's "Customer :" text.
            this.txtCustomer.Text = "Buyer : " + customer;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            if (sType == "OR")
            {
                ccComboBox1.Items.Add(new JALRABEXListItemString("AB", "Message acknowledgement"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("AP", "Accepted"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("RE", "Rejected"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("CA", "Conditionally accepted"));
                // OR responses take no clarification, so the whole clarification row is hidden and
                // btnSelect never reads it for OR.
                label2.Visible = false;
                label3.Visible = false;
                label4.Visible = false;
                ccComboBox2.Visible = false;
                ccComboBox3.Visible = false;
                ccTextBox1.Visible = false;
            }
            else if(sType == "IR")
            {
                ccComboBox1.Items.Add(new JALRABEXListItemString("AB", "Message acknowledgement"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("AP", "Accepted"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("RE", "Rejected"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("IP", "In process"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("UQ", "Under query"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("CA", "Conditionally accepted"));
                ccComboBox1.Items.Add(new JALRABEXListItemString("PD", "Paid "));

                // Category values; ccComboBox2_SelectedIndexChanged compares against these exact
                // strings to decide which reason list to load.
                ccComboBox2.Items.Add(new JALRABEXListItemString("OPStatusAction", "Action"));
                ccComboBox2.Items.Add(new JALRABEXListItemString("OPStatusReason", "Reason"));
            }
        }

        public void FormShow(string sCode, string sDocuType, string sDocuNum)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Cleared first so values from an earlier attempt cannot leak into this result, even
            // when validation then fails.
            sCode = "";
            sAction = "";
            sReason = "";
            sDesc = "";
            if (ccComboBox1.SelectedIndex == -1)
            {
                // The dialog stays open so the user can pick a code.
                JALRABEXMessageBox.Show("No response code selected.");
            }
            else
            {
                sCode = ((JALRABEXListItemString)ccComboBox1.SelectedItem).Value;

                // For IR, the codes UQ, RE and CA need a category plus a reason code, a
                // description or both. E.g. RE with Action chosen, no reason code and description
                // "wrong price" returns sCode "RE", sAction "OPStatusAction", sReason "" and sDesc
                // "wrong price". Other codes return only sCode.
                if (sType == "IR" && (sCode == "UQ" || sCode == "RE" || sCode == "CA"))
                {
                    if (ccComboBox2.SelectedIndex == -1)
                    {
                        JALRABEXMessageBox.Show("Clarification is mandatory when the status is UQ-Under query, RE - Rejected and CA - Conditionally accepted.");
                        return;
                    }
                    else if (ccComboBox3.SelectedIndex == -1 && ccTextBox1.Text.Trim() == "")
                    {
                        JALRABEXMessageBox.Show("Clarification must be given as a code, a description or both.");
                        return;
                    }

                    if (ccComboBox2.SelectedIndex != -1)
                        sAction = ((JALRABEXListItemString)ccComboBox2.SelectedItem).Value;
                    if (ccComboBox3.SelectedIndex != -1)
                        sReason = ((JALRABEXListItemString)ccComboBox3.SelectedItem).Value;
                    // ccTextBox.Text is already trimmed and reads empty while a watermark shows.
                    sDesc = ccTextBox1.Text;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The result fields are left as they were, so callers should check DialogResult before
            // reading them.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ccComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first drops the previous reason choice, so ccComboBox3.SelectedIndex is -1
            // until the user picks from the new list.
            ccComboBox3.Items.Clear();
            if (((JALRABEXListItemString)ccComboBox2.SelectedItem).Value == "OPStatusAction")
            {
                ccComboBox3.Items.Add(new JALRABEXListItemString("NOA", "No action required"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("PIN", "Provide information"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("NIN", "Issue new invoice"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("CNF", "Credit fully"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("CNP", "Credit partially"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("CNA", "Credit the amount"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("OTH", "Other"));

            }
            else if (((JALRABEXListItemString)ccComboBox2.SelectedItem).Value == "OPStatusReason")
            {
                ccComboBox3.Items.Add(new JALRABEXListItemString("NON", "No issue"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("REF", "References incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("LEG", "Legal information incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("REC", "Receiver unknown"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("QUA", "Item quality insufficient"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("DEL", "Delivery issues"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("PRI", "Prices incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("QTY", "Quantity incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("ITM", "Items incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("PAY", "Payment terms incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("UNR", "Not recognized"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("FIN", "Finance incorrect"));
                ccComboBox3.Items.Add(new JALRABEXListItemString("PPD", "Partially Paid"));
                // OTH appears in both lists, so sReason alone does not tell which category it came
                // from; sAction does.
                ccComboBox3.Items.Add(new JALRABEXListItemString("OTH", "Other "));
            }
        }
    }
}
