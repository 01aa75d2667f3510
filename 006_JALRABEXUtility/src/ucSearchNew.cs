/*
 * Builds one filter condition from a chosen field, an operator and a value, and turns it into a
 * SQL condition string paired with a readable description. The field choices come from the
 * constructor's list, and their metadata comes from the child nodes of the given XmlNode. Picking
 * a field looks up its Type, and its List for combo types, into sType and sListValue. That state
 * decides which operators cboOperator offers and which value editor setValueStatus shows. ListItem
 * reads the same state to build its result, and isValid reports whether enough has been chosen,
 * though ListItem does not call it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace JALRABEX.Utility
{
    public partial class ucSearchNew : System.Windows.Forms.UserControl
    {
        // **********************************
        // Public variable
        // **********************************
        #region Structure

        private string sType;
        /// <summary>
        /// Pipe-separated entries, each split on ';' into two parts for JALRABEXListItemString. For
        /// example, "A;Active|I;Inactive" yields two value items, and every entry needs at least
        /// one ';'.
        /// </summary>
        private string sListValue;
        /// <summary>
        /// Parent node whose children carry Field, Name and Type attributes; only the list-taking
        /// constructor sets it.
        /// </summary>
        private System.Xml.XmlNode nNode;
        public bool Selected
        {
            get
            {
                return bSelect;
            }
            set
            {
                // Setting true uses the darker highlight and false restores the designer's
                // background color; the three labels are then given the same color.
                bSelect = value;

                if (bSelect == true)
                    this.BackColor = System.Drawing.Color.FromArgb(255, 160, 55);
                else
                    this.BackColor = System.Drawing.Color.FromArgb(255, 203, 55);

                lblFilter.BackColor = this.BackColor;
                lblOperator.BackColor = this.BackColor;
                lblValue.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// Backing field for Selected; assigning it directly changes no colors.
        /// </summary>
        public bool bSelect = false;

        #endregion Structure

        // **********************************
        // Constructor
        // **********************************
        #region Constructor

        public ucSearchNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// lstComponent supplies the field choices, and each one's value and text must match a
        /// child of node's Field and Name attributes.
        /// </summary>
        public ucSearchNew(List<JALRABEXListItemString> lstComponent, XmlNode node)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            // -- Combo Box --
            cboExpression.Items.AddRange(lstComponent.ToArray());
            nNode = node;
            // The empty tag differs from any non-empty field type, so the first field selection
            // always fills the operator list.
            cboOperator.Tag = "";
            // -- TextBox --
            txtValue1.Visible = true;
            txtValue2.Visible = false;
            // -- DateTimePicker --
            dtpValue1.Visible = false;
            dtpValue2.Visible = false;
            // -- ComboBox --
            cboValue.Visible = false;

            // -- Setting --
            setValueStatus();
        }

        #endregion

        // **********************************
        // Event Methods
        // **********************************
        #region Event Methods

        private void cboExpression_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TEXT fields also allow CONTAIN; number and date fields allow comparisons and
            // BETWEEN; combo fields allow only = and <>.
            string[] sTextBox = { "CONTAIN", "=", "<", "<=", ">", ">=", "<>", "BETWEEN" };
            string[] sNumDate = { "=", "<", "<=", ">", ">=", "<>", "BETWEEN" };
            string[] sCombo = { "=", "<>" };

            foreach (XmlNode node in nNode.ChildNodes)
            {
                // A child matches only when both Field and Name agree with the selection, and the
                // first match wins. If none matches, sType and sListValue keep their previous
                // values.
                if (node.Attributes["Field"].Value == cboExpression.GetSelectedValueString() && node.Attributes["Name"].Value == cboExpression.GetSelectedText())
                {
                    sType = node.Attributes["Type"].Value.ToUpper();
                    if (sType == "COMBOT" || sType == "COMBON")
                        sListValue = node.Attributes["List"].Value;
                    else
                        sListValue = "";

                    break;
                }
            }

            // The operator list is rebuilt only when the type changes, so moving between two TEXT
            // fields keeps the chosen operator. Clearing the items drops the selection, and
            // isValid then fails until an operator is picked again.
            if (sType != cboOperator.Tag.ToString())
            {
                cboOperator.Tag = sType;
                cboOperator.Items.Clear();
                if (sType == "TEXT")
                    cboOperator.Items.AddRange(sTextBox);
                else if (sType == "NUM" || sType == "DATE")
                    cboOperator.Items.AddRange(sNumDate);
                else if (sType == "COMBOT" || sType == "COMBON")
                    cboOperator.Items.AddRange(sCombo);
            }

            // This also reloads cboValue for combo types, so the new field's list replaces the old
            // one.
            setValueStatus();
        }

        private void cboOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An operator change matters here only for showing or hiding the second editor for
            // BETWEEN.
            setValueStatus();
        }

        #endregion Event Methods

        // **********************************
        // User Methods
        // **********************************
        #region User Methods

        private void setValueStatus()
        {
            // -- Set Value Status --
            if (sType == "TEXT" || sType == "NUM")
            {
                if (sType == "NUM")
                {
                    // Both boxes switch to numeric input so the value can go into the query
                    // unquoted.
                    txtValue1.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
                    txtValue2.TextBoxType = ccTextBox.TextBoxTypeEnum.Numeric;
                }
                else
                {
                    txtValue1.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
                    txtValue2.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
                }

                txtValue1.Visible = true;
                // The second box is shown only when the operator is BETWEEN, which is the only
                // case where ListItem reads it.
                txtValue2.Visible = (cboOperator.Text == "BETWEEN");
                dtpValue1.Visible = false;
                dtpValue2.Visible = false;
                cboValue.Visible = false;
            }
            else if (sType == "DATE")
            {
                txtValue1.Visible = false;
                txtValue2.Visible = false;
                dtpValue1.Visible = true;
                dtpValue2.Visible = (cboOperator.Text == "BETWEEN");
                cboValue.Visible = false;
            }
            else if (sType == "COMBOT" || sType == "COMBON")
            {
                txtValue1.Visible = false;
                txtValue2.Visible = false;
                dtpValue1.Visible = false;
                dtpValue2.Visible = false;
                cboValue.Visible = true;

                // -- Set ListBox --
                cboValue.Items.Clear();
                // For example, "1;One|2;Two" gives the items ("1","One") and ("2","Two").
                string[] sItem = sListValue.Split('|');
                foreach (string list in sItem)
                {
                    string[] sData = list.Split(';');
                    cboValue.Items.Add(new JALRABEXListItemString(sData[0], sData[1]));
                }
            }
            else
            {
                // This covers an unknown or still-unset type, such as during construction when no
                // field has been chosen yet.
                txtValue1.Visible = true;
                txtValue2.Visible = false;
                dtpValue1.Visible = false;
                dtpValue2.Visible = false;
                cboValue.Visible = false;
            }
        }

        /// <summary>
        /// public method for check that the field and operator combobox have a value.
        /// </summary>
        public bool isValid()
        {
            // -- Check Selected --
            if (cboExpression.SelectedIndex == -1 || cboOperator.SelectedIndex == -1)
                return false;
            else if (sType == "NUM" && (txtValue1.Text.Trim() == "" || (cboOperator.Text == "BETWEEN" && txtValue2.Text.Trim() == "")))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns the query text and the display text as a pair. For example, a TEXT field with
        /// value CustName and text Customer, operator =, and input Tom gives the query CustName =
        /// 'x', where x is ToSQLEqualString("Tom"), and the display "Customer = Tom". An unknown
        /// type gives two empty strings.
        /// </summary>
        public JALRABEXListItemString ListItem()
        {
            // -- Describe sQueryName --
            string sDescribe = cboExpression.GetSelectedText();
            string sQueryName = cboExpression.GetSelectedValueString();
            string sQuery;
            string sDisplay;
            // -- TextBox --
            if (sType == "TEXT")
            {
                string sText1 = txtValue1.Text;
                string sText2 = txtValue2.Text;

                if (cboOperator.Text == "BETWEEN")
                {
                    // BETWEEN becomes an inclusive pair of >= and <= conditions joined by AND,
                    // with each bound quoted.
                    sQuery = sQueryName + " >= '" + JALRABEXConvert.ToSQLEqualString(sText1) + "' AND " +
                        sQueryName + " <= '" + JALRABEXConvert.ToSQLEqualString(sText2) + "'";
                    sDisplay = sDescribe + " BETWEEN " + sText1 + " AND " + sText2;
                }
                else if (cboOperator.Text == "CONTAIN")
                {
                    // No operator text is inserted here, so the field name is followed directly by
                    // whatever ToSQLLikeString returns.
                    sQuery = sQueryName + JALRABEXConvert.ToSQLLikeString(sText1);
                    sDisplay = sDescribe + " CONTAIN " + sText1;
                }
                else
                {
                    sQuery = sQueryName + " " + cboOperator.Text + " '" + JALRABEXConvert.ToSQLEqualString(sText1) + "'";
                    sDisplay = sDescribe + " " + cboOperator.Text + " " + sText1;
                }
            }
            // -- NumericTextBox --
            else if (sType == "NUM")
            {
                string sText1 = txtValue1.Text;
                string sText2 = txtValue2.Text;

                if (cboOperator.Text == "BETWEEN")
                {
                    // Numeric bounds are not quoted, unlike the TEXT branch.
                    sQuery = sQueryName + " >= " + JALRABEXConvert.ToSQLEqualString(sText1) + " AND " +
                        sQueryName + " <= " + JALRABEXConvert.ToSQLEqualString(sText2);
                    sDisplay = sDescribe + " BETWEEN " + sText1 + " AND " + sText2;
                }
                else
                {
                    sQuery = sQueryName + " " + cboOperator.Text + " " + JALRABEXConvert.ToSQLEqualString(sText1);
                    sDisplay = sDescribe + " " + cboOperator.Text + " " + sText1;
                }
            }
            // -- DateTimePicker --
            else if (sType == "DATE")
            {
                // -- Check BETWEEN --
                if (cboOperator.Text == "BETWEEN")
                {
                    // The query always uses yyyy-MM-dd with the time dropped, so the designer
                    // default becomes '2000-01-01'. Only the display text uses
                    // CurrentAccess.sDateFormat.
                    sQuery = sQueryName + " >= '" + dtpValue1.Value.ToString("yyyy-MM-dd") + "' AND " +
                        sQueryName + " <= '" + dtpValue2.Value.ToString("yyyy-MM-dd") + "'";
                    sDisplay = sDescribe + " BETWEEN " + dtpValue1.Value.ToString(CurrentAccess.sDateFormat) + " AND " + dtpValue2.Value.ToString(CurrentAccess.sDateFormat);
                }
                else
                {
                    sQuery = sQueryName + " " + cboOperator.Text + " '" + dtpValue1.Value.ToString("yyyy-MM-dd") + "'";
                    sDisplay = sDescribe + " " + cboOperator.Text + " " + dtpValue1.Value.ToString(CurrentAccess.sDateFormat);
                }
            }
            // -- Combo --
            else if (sType == "COMBOT")
            {
                // COMBOT values are quoted as text, while COMBON values below are inserted
                // unquoted as numbers.
                sQuery = sQueryName + " " + cboOperator.Text + " '" + JALRABEXConvert.ToSQLEqualString(cboValue.GetSelectedValueString()) + "'";
                sDisplay = sDescribe + " " + cboOperator.Text + " " + cboValue.GetSelectedText();
            }
            // -- Combo --
            else if (sType == "COMBON")
            {
                sQuery = sQueryName + " " + cboOperator.Text + " " + JALRABEXConvert.ToSQLEqualString(cboValue.GetSelectedValueString())??"";
                sDisplay = sDescribe + " " + cboOperator.Text + " " + cboValue.GetSelectedText();
            }
            else
            {
                // With no recognized type, nothing is added to the query.
                sQuery = "";
                sDisplay = "";
            }

            return new JALRABEXListItemString(sQuery, sDisplay);
        }

        #endregion
    }
}
