/*
 * Edits a report's parameter list, stored as XML text, in a grid. On Load, FormInit builds five
 * columns and ChangeParameterStringToDataGridView parses ParameterString into rows: it moves an
 * RTEXT parameter into the subtitle box and locks rows based on EntryStatus and CurrentItem.
 * Clicking OK rebuilds the XML from the subtitle and from each grid row that has a filter name,
 * then writes it back to ParameterString. The caller must set ParameterString, FilterComboList,
 * EntryStatus and CurrentItem before the form loads, because they are read only at that point.
 * Cell events let combo cells take free text and shade locked rows gray.
 */
using JALRABEX.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmRptSysParameter : ccForm
    {
        public frmRptSysParameter()
        {
            InitializeComponent();
            // Starts as an empty list so that FormInit can read Count when the caller sets
            // nothing; that case produces a plain text Filter Name column.
            mFilterComboList = new List<JALRABEXListItemString>();
        }

        #region Properties
        /// <summary>
        /// XML of the form
        /// &lt;Parameters&gt;&lt;Parameter&gt;…&lt;/Parameter&gt;&lt;/Parameters&gt;. It is parsed
        /// into the grid on Load and replaced with freshly built XML when OK is clicked.
        /// </summary>
        private string mParameterString;
        public string ParameterString
        {
            get { return mParameterString; }
            set { mParameterString = value; }
        }
        /// <summary>
        /// The Text of each item becomes a Filter Name choice, but only when the list holds two or
        /// more items.
        /// </summary>
        private List<JALRABEXListItemString> mFilterComboList;
        public List<JALRABEXListItemString> FilterComboList
        {
            get { return mFilterComboList; }
            set { mFilterComboList = value; }
        }
        /// <summary>
        /// Compared with "Add" and "Edit" to decide which rows stay editable and whether the grid
        /// offers a new row.
        /// </summary>
        private string mEntryStatus;
        public string EntryStatus
        {
            get { return mEntryStatus; }
            set { mEntryStatus = value; }
        }
        /// <summary>
        /// In Edit mode, only rows whose display name equals this node's Text remain editable.
        /// </summary>
        private TreeNode mCurrentItem;
        public TreeNode CurrentItem
        {
            get { return mCurrentItem; }
            set { mCurrentItem = value; }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// The columns must exist before parsing, because the parse step writes cells by column
        /// name.
        /// </summary>
        private void frmRptSysParameter_Load(object sender, EventArgs e)
        {
            FormInit();
            ChangeParameterStringToDataGridView();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            mParameterString = string.Empty;

            XmlDocument parameters = new XmlDocument();
            XmlElement objRootElement = parameters.CreateElement("Parameters");

            parameters.AppendChild(objRootElement);

            // The subtitle is stored as a parameter with DataType RTEXT, empty FilterName and
            // DisplayName, and no BindingType. On reload, the parse step returns it to txtSubtitle
            // instead of adding a grid row.
            if (!string.IsNullOrEmpty(txtSubtitle.Text))
            {
                XmlElement paramElement = parameters.CreateElement("Parameter");
                XmlElement objFilterNameElement = parameters.CreateElement("FilterName");
                XmlElement objDisplayNameElement = parameters.CreateElement("DisplayName");
                XmlElement objDataTypeElement = parameters.CreateElement("DataType");
                objDataTypeElement.InnerText = "RTEXT";
                XmlElement objDefaultElement = parameters.CreateElement("Default");
                objDefaultElement.InnerText = txtSubtitle.Text;

                objRootElement.AppendChild(paramElement);
                paramElement.AppendChild(objFilterNameElement);
                paramElement.AppendChild(objDisplayNameElement);
                paramElement.AppendChild(objDataTypeElement);
                paramElement.AppendChild(objDefaultElement);
            }

            // CreateParameterElement skips rows whose filter name is empty, and the new-row
            // placeholder is one of them.
            foreach (DataGridViewRow objRow in dgvParameter.Rows)
                CreateParameterElement(parameters, objRow);

            // No declaration was added, so the result is the bare element text, e.g.
            // "<Parameters><Parameter><FilterName>A</FilterName>…</Parameter></Parameters>".
            mParameterString = parameters.InnerXml;
        }

        #endregion Events

        #region Methods

        private void FormInit()
        {
            #region dgvColFilterName

            // With zero or one item, the column is a plain text box, so a single-item list gives
            // free typing rather than a combo with one choice.
            if (mFilterComboList.Count > 1)
            {
                DataGridViewComboBoxColumn colFilterName = new DataGridViewComboBoxColumn();
                colFilterName.HeaderText = "Filter Name";
                colFilterName.Name = "dgvcolFilterName";
                colFilterName.Width = 150;
                foreach (JALRABEXListItemString item in mFilterComboList)
                    colFilterName.Items.Add(item.Text);

                dgvParameter.Columns.Add(colFilterName);
            }
            else
            {
                DataGridViewTextBoxColumn colFilterName = new DataGridViewTextBoxColumn();
                colFilterName.HeaderText = "Filter Name";
                colFilterName.Name = "dgvcolFilterName";
                colFilterName.Width = 150;

                dgvParameter.Columns.Add(colFilterName);
            }

            #endregion

            #region dgvColDisplayName

            DataGridViewTextBoxColumn colDisplayName = new DataGridViewTextBoxColumn();
            colDisplayName.HeaderText = "Display Name";
            colDisplayName.Name = "dgvcolDisplayName";
            colDisplayName.Width = 150;

            dgvParameter.Columns.Add(colDisplayName);

            #endregion

            #region dgvColDataType

            // The grid offers these type names. RTEXT is not among them because that type lives in
            // the subtitle box, not in a grid row.
            DataGridViewComboBoxColumn colDataType = new DataGridViewComboBoxColumn();
            colDataType.HeaderText = "Data Type";
            colDataType.Name = "dgvcolDataType";
            colDataType.Width = 100;
            colDataType.Items.Add("SORT");
            colDataType.Items.Add("TEXT");
            colDataType.Items.Add("NUMBER");
            colDataType.Items.Add("COMBOTEXT");
            colDataType.Items.Add("BOOLEAN");
            colDataType.Items.Add("COMBO3");
            colDataType.Items.Add("COMBO");
            colDataType.Items.Add("COMBOLIST");
            colDataType.Items.Add("DATE");

            dgvParameter.Columns.Add(colDataType);

            #endregion

            #region dgvColDefault

            // Starts with no items. The parse step and dgvParameter_CellValidating add each loaded
            // or typed value so the combo cell can hold it. Fill gives this column the width left
            // over by the others.
            DataGridViewComboBoxColumn colDefault = new DataGridViewComboBoxColumn();
            colDefault.HeaderText = "Default";
            colDefault.Name = "dgvcolDefault";
            colDefault.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgvParameter.Columns.Add(colDefault);

            #endregion

            #region dgvColBindingType

            // The fixed choices for how a parameter gets its values.
            DataGridViewComboBoxColumn colBindingType = new DataGridViewComboBoxColumn();
            colBindingType.HeaderText = "Binding Type";
            colBindingType.Name = "dgvcolBindingType";
            colBindingType.Width = 150;
            colBindingType.Items.Add("CreatedQuery");
            colBindingType.Items.Add("System");
            colBindingType.Items.Add("XML");

            dgvParameter.Columns.Add(colBindingType);

            #endregion
        }

        private void ChangeParameterStringToDataGridView()
        {
            if (!string.IsNullOrEmpty(mParameterString))
            {
                XmlDocument objXmlDocument = new XmlDocument();
                objXmlDocument.LoadXml(mParameterString);
                XmlNodeList objXmlNodeList = objXmlDocument.GetElementsByTagName("Parameter");

                foreach (XmlNode childNode in objXmlNodeList)
                {
                    int iRowIndex = 0;
                    string sFilterName = string.Empty;
                    string sDisplayName = string.Empty;
                    string sDataType = string.Empty;
                    string sDefault = string.Empty;
                    string sBindingType = string.Empty;

                    // A row is added only for a Parameter element that has child elements.
                    if (childNode.ChildNodes.Count > 0)
                    {
                        dgvParameter.Rows.Add();
                        // AllowUserToAddRows keeps its default of true until after this loop, so
                        // the placeholder new row is last and the added row sits just above it.
                        // For example, after the first Add the rows are [row 0, placeholder],
                        // NewRowIndex is 1 and the index is 0.
                        iRowIndex = dgvParameter.NewRowIndex - 1;
                    }

                    foreach (XmlNode objChildNode in childNode.ChildNodes)
                    {
                        // Element names not listed here are ignored. If a name repeats, the last
                        // value wins.
                        switch (objChildNode.Name)
                        {
                            case "FilterName":
                                sFilterName = objChildNode.InnerText;
                                break;
                            case "DisplayName":
                                sDisplayName = objChildNode.InnerText;
                                break;
                            case "DataType":
                                sDataType = objChildNode.InnerText;
                                break;
                            case "Default":
                                sDefault = objChildNode.InnerText;
                                break;
                            case "BindingType":
                                sBindingType = objChildNode.InnerText;
                                break;
                        }
                    }

                    // The row just added is removed again and its default becomes the subtitle.
                    // With several RTEXT parameters, the subtitle shows the last one.
                    if (sDataType == "RTEXT")
                    {
                        txtSubtitle.Text = sDefault;
                        dgvParameter.Rows.RemoveAt(iRowIndex);
                    }
                    else
                    {
                        dgvParameter.Rows[iRowIndex].Cells["dgvcolFilterName"].Value = sFilterName;
                        dgvParameter.Rows[iRowIndex].Cells["dgvcolDisplayName"].Value = sDisplayName;
                        dgvParameter.Rows[iRowIndex].Cells["dgvcolDataType"].Value = sDataType;
                        dgvParameter.Rows[iRowIndex].Cells["dgvcolDefault"].Value = sDefault;
                        // The Default column's item list is shared by every row, so each loaded
                        // default is added once to let its combo cell display the value.
                        if (dgvParameter.Rows[iRowIndex].Cells["dgvcolDefault"].GetType() == typeof(DataGridViewComboBoxCell))
                        {
                            var colDefault = dgvParameter.Columns["dgvcolDefault"] as DataGridViewComboBoxColumn;
                            if (!colDefault.Items.Contains(sDefault))
                                colDefault.Items.Add(sDefault);
                        }
                        dgvParameter.Rows[iRowIndex].Cells["dgvcolBindingType"].Value = sBindingType;
                    }
                }

                // This step and the row locking below run only when ParameterString is non-empty.
                // An empty string leaves new rows allowed and every row editable.
                if (mEntryStatus == "Edit")
                    dgvParameter.AllowUserToAddRows = false;
                else
                    dgvParameter.AllowUserToAddRows = true;

                // In Add mode, each existing row that has a display name is locked, except one
                // whose display name is the header text "Display Name". That leaves the
                // placeholder row and rows without a display name open. In Edit mode with a
                // CurrentItem, only rows whose display name matches CurrentItem.Text, or rows with
                // no display name, stay editable. Any other status leaves every row editable.
                foreach (DataGridViewRow objRow in dgvParameter.Rows)
                {
                    if (objRow.Cells["dgvcolDisplayName"].Value != null
                        && objRow.Cells["dgvcolDisplayName"].Value.ToString() != "Display Name"
                        && mEntryStatus == "Add" && !objRow.IsNewRow)
                    {
                        objRow.ReadOnly = true;
                        continue;
                    }
                    else if (mEntryStatus == "Edit" && mCurrentItem != null)
                    {
                        if (objRow.Cells["dgvcolDisplayName"].Value != null
                            && objRow.Cells["dgvcolDisplayName"].Value.ToString() != mCurrentItem.Text.ToString())
                            objRow.ReadOnly = true;
                        else
                            objRow.ReadOnly = false;
                        continue;
                    }

                    objRow.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// A row with a null or empty filter name adds nothing, so rows never given a filter name
        /// are dropped. string.Format turns null cells into empty text. ChildNodes[0] is the
        /// Parameters root, because btnOK_Click appends it first and adds nothing else at the
        /// document level.
        /// </summary>
        private void CreateParameterElement(XmlDocument aXmlDocument, DataGridViewRow aRow)
        {
            if (aRow.Cells["dgvcolFilterName"].Value != null
                && !string.IsNullOrEmpty(aRow.Cells["dgvcolFilterName"].Value.ToString()))
            {
                XmlElement objParameterElement = aXmlDocument.CreateElement("Parameter");
                XmlElement objFilterNameElement = aXmlDocument.CreateElement("FilterName");
                XmlElement objDisplayNameElement = aXmlDocument.CreateElement("DisplayName");
                XmlElement objDataTypeElement = aXmlDocument.CreateElement("DataType");
                XmlElement objDefaultElement = aXmlDocument.CreateElement("Default");
                XmlElement objBindingTypeElement = aXmlDocument.CreateElement("BindingType");

                objFilterNameElement.InnerText = string.Format("{0}", aRow.Cells["dgvcolFilterName"].Value);
                objDisplayNameElement.InnerText = string.Format("{0}", aRow.Cells["dgvcolDisplayName"].Value);
                objDataTypeElement.InnerText = string.Format("{0}", aRow.Cells["dgvcolDataType"].Value);
                objDefaultElement.InnerText = string.Format("{0}", aRow.Cells["dgvcolDefault"].Value);
                objBindingTypeElement.InnerText = string.Format("{0}", aRow.Cells["dgvcolBindingType"].Value);

                objParameterElement.AppendChild(objFilterNameElement);
                objParameterElement.AppendChild(objDisplayNameElement);
                objParameterElement.AppendChild(objDataTypeElement);
                objParameterElement.AppendChild(objDefaultElement);
                objParameterElement.AppendChild(objBindingTypeElement);
                aXmlDocument.ChildNodes[0].AppendChild(objParameterElement);
            }
        }

        #endregion Methods

        /// <summary>
        /// Every cell takes its row's lock state as its color: light gray when the row is
        /// read-only, white when it is editable.
        /// </summary>
        private void dgvParameter_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvParameter.Rows[e.RowIndex].ReadOnly)
                e.CellStyle.BackColor = Color.LightGray;
            else
                e.CellStyle.BackColor = Color.White;
        }

        /// <summary>
        /// For combo cells in Filter Name or Default, the editor switches to DropDown so the user
        /// can type a value that is not in the list, while autocomplete suggests existing items.
        /// Filter Name is a combo only when FilterComboList has two or more items.
        /// </summary>
        private void dgvParameter_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvParameter.Columns[dgvParameter.CurrentCell.ColumnIndex].Name == "dgvcolFilterName"
                || dgvParameter.Columns[dgvParameter.CurrentCell.ColumnIndex].Name == "dgvcolDefault")
            {
                if (e.Control.GetType() == typeof(DataGridViewComboBoxEditingControl))
                {
                    ComboBox objComboBox = e.Control as ComboBox;
                    if (objComboBox != null)
                    {
                        objComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                        objComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a Filter Name or Default combo cell is validated. Text matching an existing
        /// item, ignoring case, is replaced by that item's spelling; for example, "status" becomes
        /// "Status" if "Status" is an item. Any other text is first added to the column's shared
        /// items so the combo cell can accept it, and is then stored in the cell.
        /// </summary>
        private void dgvParameter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvParameter.Columns[e.ColumnIndex].Name == "dgvcolFilterName"
                || dgvParameter.Columns[e.ColumnIndex].Name == "dgvcolDefault")
            {
                if (dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewComboBoxCell))
                {
                    var combo = dgvParameter.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                    foreach (string item in combo.Items)
                    {
                        if (item.ToUpper().Equals(e.FormattedValue.ToString().ToUpper()))
                        {
                            dgvParameter.CurrentCell.Value = item;
                            return;
                        }
                    }
                    if (!combo.Items.Contains(e.FormattedValue))
                        combo.Items.Add(e.FormattedValue);
                    dgvParameter.CurrentCell.Value = e.FormattedValue;
                }
            }
        }

        private void dgvParameter_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dgvParameter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
