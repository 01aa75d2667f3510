/*
 * Builds a search dialog from an XML string. Each Parameter element becomes a label plus an input
 * control chosen by its DataType (TEXT, NUMBER, DATE or BOOLEAN) in the flow panel. Each input's
 * Tag holds its filter name, data type and display name. When OK is pressed, the inputs are read
 * back into two parallel lists of name=value strings. ParameterList carries query values and
 * InfoList carries display names with readable values, and the caller reads both after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;

using JALRABEX.Utility;
using JALRABEX.WinApp;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmParameterDialog : ccForm
    {
        /// <summary>
        /// The two lists stay parallel: entry n in each comes from the same control. Only
        /// btnOK_Click fills them.
        /// </summary>
        private List<string> lstParameter = new List<string>();
        private List<string> lstInfo = new List<string>();
        /// <summary>
        /// Parsed during Load. It must be well-formed XML, because LoadXml throws otherwise.
        /// </summary>
        private string sParameter;

        public frmParameterDialog(string sParameter)
        {
            this.InitializeComponent();
            this.sParameter = sParameter;
        }

        public List<string> ParameterList
        {
            get { return lstParameter; }
        }

        public List<string> InfoList
        {
            get { return lstInfo; }
        }
        private void frmChequeDialog_Load(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(sParameter);

            // Finds Parameter elements at any depth, in document order; that order sets the order
            // of controls and of list entries.
            foreach (XmlNode xnParameter in xmlDoc.GetElementsByTagName("Parameter"))
            {
                string sFilterName = "";
                string sDisplayName = "";
                string sDataType = "";
                string sDefaultItem = "";

                foreach (XmlNode xn in xnParameter.ChildNodes)
                {
                    // Child names are matched regardless of case. Unknown children are ignored,
                    // and missing ones stay as empty strings.
                    switch (xn.Name.ToUpper())
                    {
                        case "FILTERNAME":
                            sFilterName = xn.InnerText; break;
                        case "DISPLAYNAME":
                            sDisplayName = xn.InnerText; break;
                        case "DATATYPE":
                            sDataType = xn.InnerText; break;
                        case "DEFAULT":
                            sDefaultItem = xn.InnerText; break;
                    }
                }

                // The label is added even when the data type is unrecognised, in which case no
                // input follows it.
                Label lbl = new Label();
                lbl.Text = sDisplayName;
                lbl.Name = "lbl" + sFilterName;
                lbl.AutoSize = true;
                pFilter.Controls.Add(lbl);

                // Tag layout is filter name, data type, display name, which btnOK_Click reads back
                // by index 0, 1 and 2.
                List<string> lstFilterParams = new List<string>();
                lstFilterParams.Add(sFilterName);
                lstFilterParams.Add(sDataType);
                lstFilterParams.Add(sDisplayName);

                switch (sDataType.ToUpper())
                {
                    case "TEXT":
                        ccTextBox txtFilter = new ccTextBox();
                        txtFilter.TextBoxType = ccTextBox.TextBoxTypeEnum.Normal;
                        txtFilter.Name = "txt" + sFilterName;
                        txtFilter.Tag = lstFilterParams;
                        pFilter.Controls.Add(txtFilter);
                        break;
                    case "NUMBER":
                        ccTextBox txtFilter2 = new ccTextBox();
                        txtFilter2.TextBoxType = ccTextBox.TextBoxTypeEnum.Number;
                        txtFilter2.Name = "txt" + sFilterName;
                        txtFilter2.Tag = lstFilterParams;
                        pFilter.Controls.Add(txtFilter2);
                        break;
                    case "DATE":
                        ccDateTimePicker dtpFilter = new ccDateTimePicker();
                        dtpFilter.Name = "dtp" + sFilterName;
                        dtpFilter.Format = DateTimePickerFormat.Custom;
                        dtpFilter.CustomFormat = CurrentAccess.sDateFormat;
                        dtpFilter.Tag = lstFilterParams;

                        // On day 15 of a 31-day month, AddDays(1 - 15) gives day 1. MONTHEND then
                        // adds one month and steps back one day, giving day 31. Any other default
                        // keeps the picker's initial value.
                        if (sDefaultItem.ToUpper() == "MONTHBEGIN")
                            dtpFilter.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
                        if (sDefaultItem.ToUpper() == "MONTHEND")
                            dtpFilter.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day)
                                .AddMonths(1).AddDays(-1);
                        pFilter.Controls.Add(dtpFilter);
                        break;
                    case "BOOLEAN":
                        CheckBox chkEntry = new CheckBox();
                        chkEntry.Name = "chk" + sFilterName;
                        chkEntry.Text = "";
                        chkEntry.Tag = lstFilterParams;
                        pFilter.Controls.Add(chkEntry);

                        break;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Walks the controls in the order they were added. Labels fail the type check below
            // and are skipped.
            foreach (Control ctr in this.pFilter.Controls)
            {
                string sName = "", sType = "", sDescription = "";

                if (ctr as ccTextBox == null && ctr as ccDateTimePicker == null && ctr as CheckBox == null)
                    continue;

                List<string> lstFilter = (List<string>)ctr.Tag;
                sName = lstFilter[0];
                sType = lstFilter[1];
                sDescription = lstFilter[2];
                    
                // Controls with an empty filter name or data type add nothing to either list.
                if (sName == "" || sType == "")
                    continue;

                switch (sType.ToUpper())
                {
                    case "TEXT":
                    case "NUMBER":
                        // Text and number values are passed exactly as typed, including an empty
                        // string.
                        lstParameter.Add(sName + "=" + ctr.Text);
                        lstInfo.Add(sDescription + "=" + ctr.Text);
                        break;
                    case "BOOLEAN":
                        CheckBox chk = (CheckBox)ctr;

                        if (chk.Checked)
                        {
                            // Checkboxes give 1 or 0 for the query and true or false for display.
                            lstParameter.Add(sName + "=1");
                            lstInfo.Add(sDescription + "=true");
                        }                        
                        else
                        {
                            lstParameter.Add(sName + "=0");
                            lstInfo.Add(sDescription + "=false");
                        }
                        break;
                    case "DATE":
                        ccDateTimePicker dtp = (ccDateTimePicker)ctr;
                        // The query value always uses the yyyy-MM-dd pattern, while the info text
                        // follows the configured display format.
                        lstParameter.Add(sName + "=" + dtp.Value.ToString("yyyy-MM-dd"));
                        lstInfo.Add(sDescription + "=" + dtp.Value.ToString(CurrentAccess.sDateFormat));
                        break;
                }
            }
        }
    }
}
