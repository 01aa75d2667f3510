/*
 * Maintains items through a Windows Forms screen. Each item has a company-independent header (code
 * and description) and a detail row per company (group, unit, cost, price, tax, categories,
 * reorder level). It can also carry one picture and, when the license allows, a grid of extra
 * units of measure. The base form drives the work through overrides: FormShow fills the controls
 * from the record at CurrentId or from the next pending import row, FormValidate checks the input,
 * and FormMoveToDataClass copies the controls into BOreg and BOdtl. ItemInsert, ItemUpdate and
 * ItemDelete then queue those objects into one transaction, and each takes a database token before
 * writing and releases it on both the success and exception paths. Pictures are written by
 * separate commands outside that transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Data.SqlTypes;
using System.Globalization;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmItemReg : JALRABEXFormBase
    {
        /// <summary>
        /// Header object shared by FormShow, FormMoveToDataClass and the save methods. After the
        /// transaction runs, ItemInsert reads its iItem_id to set LastId.
        /// </summary>
        private Item BOreg;
        /// <summary>
        /// Detail row for the current company. FormShow sets iItemDtl_id to 0 when this company has
        /// no row yet, and that 0 makes FormMoveToDataClass stamp the insert audit fields and makes
        /// ItemUpdate insert the row instead of updating it.
        /// </summary>
        private ItemDtl BOdtl;
        /// <summary>
        /// Import staging row. FormShow reads rows whose sImportStatus is '0', and
        /// ItemImportStatusUpdate sets the status to '1' so the same row is not offered again.
        /// </summary>
        private Item_Import BOreg_Import;

        /// <summary>
        /// Set when a picture is picked or cleared and reset after FormShow. isInfoModified counts
        /// it as a change, so an update that only changes the picture is still written.
        /// </summary>
        private bool bImageChange;

        public frmItemReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the wait cursor while building the business objects and applying visibility. The
        /// tax box, its label and the third currency label appear only for GST-registered
        /// companies, and the multi-UOM grid, its label and its delete button appear only when the
        /// license includes multi-UOM.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            FormInit();

            txtTax.Visible = CurrentAccess.isCompanyGstRegistered;
            lblTax.Visible = CurrentAccess.isCompanyGstRegistered;

            lblCurrency3.Visible = CurrentAccess.isCompanyGstRegistered;

            lblMultiUOM.Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;
            grdMultiUOM.Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            btnDeleteRow.Visible = JALRABEXLicenseClient.LicenseData.hasMultiUOM;

            // Registers the form with the base class under the key ItemReg and the report name
            // rptItemReg. The remaining arguments are passed through unchanged.
            InitialiseFormBase("ItemReg", "rptItemReg", FormReportTypeEnum.Normal, false, false, true, false, true, "");
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates the three business objects on the shared connection. It also sets the captions
        /// the base form uses; ItemDelete, for example, builds its prompt from DisplayString as
        /// "Delete this Item Registration?". The three currency labels get the company currency.
        /// </summary>
        private void FormInit()
        {
            BOreg = new Item(CurrentAccess.cnPublic);
            BOdtl = new ItemDtl(CurrentAccess.cnPublic);
            BOreg_Import = new Item_Import(CurrentAccess.cnPublic);
            DisplayString = "Item Registration";
            UpdateString = "Item";
            lblCurrency1.Text = CurrentAccess.sCompanyCurrency;
            lblCurrency2.Text = CurrentAccess.sCompanyCurrency;
            lblCurrency3.Text = CurrentAccess.sCompanyCurrency;
        }

        
        /// <summary>
        /// Lists every item, left-joined to its detail row for the current company only, so an item
        /// that exists only for other companies still appears. Such a row has a null sGroup and A =
        /// 'No', because the joined sCompanyCode is null. Newlines in the description are replaced
        /// with spaces so each item fits on one grid line. The inner query is wrapped in z so that
        /// getSearchWhere and the row-count prefix can refer to the aliases Id, sCode,
        /// sDescription, sGroup and A.
        /// </summary>
        protected override void LoadTransationGridList()
        {
            string sql = "SELECT " + JALRABEXUtility.getFormbaseGrdListRecordCount() + " * FROM (";
            sql += Environment.NewLine + "  SELECT iItem_id AS Id, a.sItemCode AS sCode,";
            sql += Environment.NewLine + "  REPLACE(sItemDescription, '" + Environment.NewLine + "', ' ') AS sDescription, sItemGroupCode AS sGroup, ";
            sql += Environment.NewLine + "  CASE WHEN ISNULL(sCompanyCode, '') = '' THEN 'No' ELSE 'Yes' END AS A";
            sql += Environment.NewLine + "  FROM jalrabexItem a";
            sql += Environment.NewLine + "  LEFT OUTER JOIN jalrabexItemDtl b ON a.sItemCode = b.sItemCode AND sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
            sql += Environment.NewLine + ") z";
            sql += Environment.NewLine + getSearchWhere("");
            sql += Environment.NewLine + "ORDER BY sCode";

            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            FillGrdList(dt);
        }

        /// <summary>
        /// Returns true when a detail row exists for this item code and the current company, found
        /// through the IX_jalrabexItemDtl filter. FormShow uses the result for the Available label.
        /// </summary>
        private bool isBelongToCompany(string sItem)
        {
            ItemDtl itemDtl = new ItemDtl(CurrentAccess.cnPublic);
            itemDtl.sItemCode = sItem;
            itemDtl.sCompanyCode = CurrentAccess.sCompanyCode;
            itemDtl.WhereFilter = ItemDtl.WhereFilters.IX_jalrabexItemDtl;
            itemDtl.Open(false);
            if (itemDtl.Read()) return true; else return false;
        }

        /// <summary>
        /// Runs the base step first, then stops unless the report is being previewed and a record
        /// is selected (CurrentId 0 means none). The query returns the item joined to the current
        /// company's detail row.
        /// </summary>
        protected override void ReportShow()
        {
            base.ReportShow();

            if (!isReportPreview()) return;

            if (CurrentId == 0) return;

            string sql = "SELECT jalrabexItem.sItemCode, jalrabexItem.sItemDescription, jalrabexItemDtl.sCompanyCode, jalrabexItemDtl.sItemDtlUOM, jalrabexItemDtl.sItemGroupCode, ";
            sql += "jalrabexItemDtl.nItemDtlCost, jalrabexItemDtl.nItemDtlPrice, jalrabexItemDtl.nItemDtlPriceTax ";
            sql += "FROM jalrabexItem LEFT OUTER JOIN jalrabexItemDtl ON jalrabexItem.sItemCode = jalrabexItemDtl.sItemCode AND jalrabexItemDtl.sCompanyCode = '" + CurrentAccess.sCompanyCode + "' ";
            sql += "WHERE jalrabexItem.iItem_id = " + CurrentId + " ";

            DataSet ds = JALRABEXUtility.getDataSet(sql, false);

            // The picture lives in its own table, so a byte-array column is added to the result.
            // It is filled for the first row only, which is the one row that matches the single
            // item id.
            ds.Tables[0].Columns.Add("Picture", Type.GetType("System.Byte[]"));
            if (ds.Tables[0].Rows.Count != 0) ds.Tables[0].Rows[0]["Picture"] = GetPicture(ds.Tables[0].Rows[0]["sItemCode"] + "");

            LoadReportViewer(ds, "rptItemReg_jalrabexVwItem");
        }

        /// <summary>
        /// Reads the picture with a parameterized query and returns imgPicture from the first
        /// matching row, or null when the item has none. The "" + sItem concatenation turns a null
        /// code into an empty string.
        /// </summary>
        private object GetPicture(string sItem)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM jalrabexItemPic WHERE sItemCode = @Code", CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Code", "" + sItem);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet("MyImages");
            da.Fill(ds, "MyImages");

            if (ds.Tables["MyImages"].Rows.Count == 0)
                return null;
            else
                return ds.Tables["MyImages"].Rows[0]["imgPicture"];
        }

        /// <summary>
        /// Returns every control to the blank state used before showing or adding a record. Cost,
        /// price and tax are set to "0", so the non-empty checks in FormValidate already pass for
        /// those boxes.
        /// </summary>
        protected override void FormClear()
        {
            LastCode = "";
            txtCode.Text = "";
            JALRABEXCombobox.NullValue(cboGroup);
            txtDescription.Text = "";
            txtUOM.Text = "";
            txtDecimal.Text = "";
            txtCost.Text = "0";
            txtPrice.Text = "0";
            txtTax.Text = "0";
            chkInactive.Checked = false;
            chkCheckStock.Checked = false;
            txtMin.Text = "";
            JALRABEXCombobox.NullValue(cboCat1);
            JALRABEXCombobox.NullValue(cboCat2);
            JALRABEXCombobox.NullValue(cboCat3);
            ucAuditInfo.fillInfo("", "", "", "");
            grdMultiUOM.Rows.Clear();

            picImage.Image = null;
            if (JALRABEXLicenseClient.LicenseData.hasMultiUOM) grdMultiUOM.Rows.Clear();
        }

        /// <summary>
        /// Always clears first, so no value from the previous record can remain in a control the
        /// chosen branch does not set. Normal loads the header at CurrentId and then this company's
        /// detail row. Import loads the first pending staging row and returns false when there is
        /// none. Log and any other type return false.
        /// </summary>
        protected override bool FormShow(FormShowTypeEnum FormShowType)
        {
            FormClear();

            switch (FormShowType)
            {
                case FormShowTypeEnum.Normal:
                    BOreg.LoadByPK(CurrentId);
                    txtCode.Text = BOreg.sItemCode;
                    txtDescription.Text = BOreg.sItemDescription;

                    BOdtl.WhereFilter = ItemDtl.WhereFilters.ISCDWhereCustom;
                    // Quotes in the code are doubled so the literal stays well-formed; O'Neil
                    // becomes N'O''Neil'. The N prefix keeps Unicode codes intact.
                    BOdtl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sItemCode = N'" + ("" + BOreg.sItemCode).Replace("'", "''") + "' ";
                    BOdtl.Open(false);
                    if (BOdtl.Read())
                    {
                        JALRABEXCombobox.SetSelectedValue(cboGroup, BOdtl.sItemGroupCode);
                        txtUOM.Text = BOdtl.sItemDtlUOM;

                        // A negative value is the marker FormMoveToDataClass writes (-1) when the
                        // decimals box is left blank, so it is shown as blank again here.
                        if (BOdtl.iItemQtyDecimal < 0) txtDecimal.Text = ""; else txtDecimal.Text = "" + BOdtl.iItemQtyDecimal;

                        // Shows at least two and at most six decimals, with thousands separators:
                        // 1234.5 appears as "1,234.50" and 0.1234567 as "0.123457".
                        txtCost.Text = "" + BOdtl.nItemDtlCost.ToString("#,##0.00####");
                        txtPrice.Text = "" + BOdtl.nItemDtlPrice.ToString("#,##0.00####");
                        txtTax.Text = "" + BOdtl.nItemDtlPriceTax.ToString("#,##0.00####");
                        chkInactive.Checked = BOdtl.isItemDtlInactive;

                        // The categories are set top-down. Each lower list is reloaded, filtered
                        // by the parent just selected, before its own value is set, so the lower
                        // lists never keep the options of the previous record's parents.
                        JALRABEXCombobox.SetSelectedValue(cboCat1, BOdtl.sItemCategory1);
                        fillCombobox("ICat2");
                        JALRABEXCombobox.SetSelectedValue(cboCat2, BOdtl.sItemCategory2);
                        fillCombobox("ICat3");
                        JALRABEXCombobox.SetSelectedValue(cboCat3, BOdtl.sItemCategory3);

                        // Unit-of-measure rows belong to the item code, not to a company, and are
                        // shown in code order. Existing codes are made read-only and tinted green,
                        // so a saved unit can be edited or removed but not renamed.
                        if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                        {
                            string sql = "SELECT * FROM [jalrabexItemUOM] WHERE sItemCode = '" + ("" + BOreg.sItemCode).Replace("'", "''") + "' ORDER BY sUOMCode";

                            int idx;
                            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
                            foreach (DataRow row in dt.Rows)
                            {
                                idx = grdMultiUOM.Rows.Add();
                                grdMultiUOM.Rows[idx].Cells["cCode"].Value = "" + row["sUOMCode"];
                                grdMultiUOM.Rows[idx].Cells["cDescription"].Value = "" + row["sUOMDescription"];
                                grdMultiUOM.Rows[idx].Cells["cUOM"].Value = "" + row["sUOMUnit"];
                                grdMultiUOM.Rows[idx].Cells["cQty"].Value = "" + row["nUOMBaseQty"];
                                grdMultiUOM.Rows[idx].Cells["cPrice"].Value = "" + row["nUOMPrice"];
                                grdMultiUOM.Rows[idx].Cells["cRef1"].Value = "" + row["sUOMRefText1"];
                                grdMultiUOM.Rows[idx].Cells["cRef2"].Value = "" + row["sUOMRefText2"];
                                grdMultiUOM.Rows[idx].Cells["cRef3"].Value = "" + row["sUOMRefText3"];
                                grdMultiUOM.Rows[idx].Cells["cRef4"].Value = "" + row["sUOMRefText4"];
                                grdMultiUOM.Rows[idx].Cells["cValue1"].Value = "" + row["nUOMRefValue1"];
                                grdMultiUOM.Rows[idx].Cells["cValue2"].Value = "" + row["nUOMRefValue2"];

                                grdMultiUOM.Rows[idx].Cells["cCode"].ReadOnly = true;
                                grdMultiUOM.Rows[idx].Cells["cCode"].Style.BackColor = System.Drawing.Color.LightGreen;
                            }
                        }

                        // -1 is the value saved when stock checking is off. Otherwise the reorder
                        // quantity is shown without trailing zeros: 10 appears as "10" and 2.5 as
                        // "2.5".
                        if (BOdtl.nReOrderQty1 == -1)
                        {
                            chkCheckStock.Checked = false;
                            txtMin.Text = "";
                            txtMin.Enabled = false;
                        }
                        else
                        {
                            chkCheckStock.Checked = true;
                            txtMin.Text = BOdtl.nReOrderQty1.ToString("#,##0.######");
                            txtMin.Enabled = true;
                        }
                    }
                    else
                    {
                        // This company has no detail row for the item yet. Setting the id to 0
                        // makes the next save insert one, and the controls get the same defaults
                        // as a new record, with the category lists reloaded for empty parents.
                        BOdtl.iItemDtl_id = 0;
                        JALRABEXCombobox.NullValue(cboGroup);
                        txtUOM.Text = "";
                        txtDecimal.Text = "";
                        txtCost.Text = "0";
                        txtPrice.Text = "0";
                        txtTax.Text = "0";
                        chkInactive.Checked = false;
                        chkCheckStock.Checked = false;
                        txtMin.Text = "";
                        txtMin.Enabled = false;
                        JALRABEXCombobox.NullValue(cboCat1);
                        fillCombobox("ICat2");
                        JALRABEXCombobox.NullValue(cboCat2);
                        fillCombobox("ICat3");
                        JALRABEXCombobox.NullValue(cboCat3);
                    }

                    // Reports whether the current company has its own detail row for this item.
                    if (isBelongToCompany(BOreg.sItemCode)) lblBelong.Text = "Available: Yes";
                    else lblBelong.Text = "Available: No";

                    ucAuditInfo.fillInfo(BOreg.dtInsert_dt, BOreg.sInsert_id, BOreg.dtLastUpdate_dt, BOreg.sLastUpdate_id);

                    // The picture is loaded directly from the table, and the flag is reset
                    // afterwards so a freshly shown record counts as having an unchanged picture.
                    LoadImageFromSQL();
                    bImageChange = false;

                    return true;

                case FormShowTypeEnum.Log:
                    return false;

                // Fills the form from the next staging row with status '0'. Amounts are shown with
                // exactly two decimals, and no picture, unit grid or reorder setting is loaded.
                case FormShowTypeEnum.Import:
                    BOreg_Import.WhereFilter = Item_Import.WhereFilters.VALNOLIAWhereCustom;
                    BOreg_Import.VALNOLIAWhereCustom = "WHERE sImportStatus = '0'";
                    BOreg_Import.Open(false);
                    if (!BOreg_Import.Read()) return false;

                    txtCode.Text = BOreg_Import.sItemCode;
                    JALRABEXCombobox.SetSelectedValue(cboGroup, BOreg_Import.sItemGroupCode);
                    txtDescription.Text = BOreg_Import.sItemDescription;
                    txtUOM.Text = BOreg_Import.sItemDtlUOM;
                    txtCost.Text = "" + BOreg_Import.nItemDtlCost.ToString("#,##0.00");
                    txtPrice.Text = "" + BOreg_Import.nItemDtlPrice.ToString("#,##0.00");
                    txtTax.Text = "" + BOreg_Import.nItemDtlPriceTax.ToString("#,##0.00");
                    chkInactive.Checked = false;

                    JALRABEXCombobox.SetSelectedValue(cboCat1, BOreg_Import.sItemCategory1);
                    fillCombobox("ICat2");
                    JALRABEXCombobox.SetSelectedValue(cboCat2, BOreg_Import.sItemCategory2);
                    fillCombobox("ICat3");
                    JALRABEXCombobox.SetSelectedValue(cboCat3, BOreg_Import.sItemCategory3);

                    bImageChange = false;
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// An empty type loads all four lists, with Cat2 filtered by the Cat1 value and Cat3 by the
        /// Cat2 value. A named type reloads only that list and reselects the previous value when
        /// one was selected. An unknown type does nothing.
        /// </summary>
        public override void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboItemGroup(this, cboGroup);
                    JALRABEXLoadCombo.loadCboItemCat1(this, cboCat1);
                    JALRABEXLoadCombo.loadCboItemCat2(this, cboCat2, JALRABEXCombobox.GetSelectedValueString(cboCat1));
                    JALRABEXLoadCombo.loadCboItemCat3(this, cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
                    return;

                case "IGroup":
                    if (cboGroup.SelectedIndex != -1)
                    {
                        string s = JALRABEXCombobox.GetSelectedValueString(cboGroup);
                        JALRABEXLoadCombo.loadCboItemGroup(this, cboGroup);
                        JALRABEXCombobox.SetSelectedValue(cboGroup, s);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemGroup(this, cboGroup);
                    }
                    return;

                case "ICat1":
                    if (cboCat1.SelectedIndex != -1)
                    {
                        string s = JALRABEXCombobox.GetSelectedValueString(cboCat1);
                        JALRABEXLoadCombo.loadCboItemCat1(this, cboCat1);
                        JALRABEXCombobox.SetSelectedValue(cboCat1, s);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat1(this, cboCat1);
                    }
                    return;

                case "ICat2":
                    if (cboCat2.SelectedIndex != -1)
                    {
                        string s = JALRABEXCombobox.GetSelectedValueString(cboCat2);
                        JALRABEXLoadCombo.loadCboItemCat2(this, cboCat2, JALRABEXCombobox.GetSelectedValueString(cboCat1));
                        JALRABEXCombobox.SetSelectedValue(cboCat2, s);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat2(this, cboCat2, JALRABEXCombobox.GetSelectedValueString(cboCat1));
                    }
                    return;

                case "ICat3":
                    if (cboCat3.SelectedIndex != -1)
                    {
                        string s = JALRABEXCombobox.GetSelectedValueString(cboCat3);
                        JALRABEXLoadCombo.loadCboItemCat3(this, cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
                        JALRABEXCombobox.SetSelectedValue(cboCat3, s);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat3(this, cboCat3, JALRABEXCombobox.GetSelectedValueString(cboCat2));
                    }
                    return;
            }
        }

        /// <summary>
        /// Finds the item by code and moves to it through the id overload. When no item has that
        /// code, it returns true without moving.
        /// </summary>
        public override bool gotoRecord(string sCode)
        {
            Item item = new Item(CurrentAccess.cnPublic);

            item.sItemCode = sCode;
            item.WhereFilter = Item.WhereFilters.sItemCode;
            item.Open(false);
            if (item.Read())
                return gotoRecord(item.iItem_id);
            else
                return true;
        }

        
        /// <summary>
        /// The checks run in order, and the first failure ends validation. First the required
        /// fields (code, group, cost, price), then numeric checks on cost and price only, then, for
        /// multi-UOM licenses, the unit grid. The first two cases return whatever ShowMessage
        /// returns.
        /// </summary>
        protected override bool FormValidate()
        {
            if (txtCode.Text == "" || cboGroup.SelectedIndex == -1 || txtCost.Text == "" || txtPrice.Text == "") return JALRABEXUtility.ShowMessage("MANDATORY");
            else if (!JALRABEXUtility.IsNumeric(txtCost.Text) || !JALRABEXUtility.IsNumeric(txtPrice.Text)) return JALRABEXUtility.ShowMessage("Numeric");
            else
            {
                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                {
                    List<string> list1 = new List<string>();
                    foreach (DataGridViewRow row in grdMultiUOM.Rows)
                    {
                        // Skips the grid's blank new-entry row.
                        if (row.IsNewRow) continue;

                        string sCode = "" + row.Cells["cCode"].Value;
                        string sDesc = "" + row.Cells["cDescription"].Value;
                        string sUOM = "" + row.Cells["cUOM"].Value;
                        string sQty = "" + row.Cells["cQty"].Value;
                        string sPrice = "" + row.Cells["cPrice"].Value;

                        // Each of the five required cells must be non-empty. The first blank one
                        // shows its own message and stops validation.
                        if (sCode == "") { JALRABEXMessageBox.Show("UOM Code cannot be blank. Record not able to be saved.", "MultiUOM"); return false; }
                        if (sDesc == "") { JALRABEXMessageBox.Show("UOM Name cannot be blank. Record not able to be saved.", "MultiUOM"); return false; }
                        if (sUOM == "") { JALRABEXMessageBox.Show("UOM Unit cannot be blank. Record not able to be saved.", "MultiUOM"); return false; }
                        if (sQty == "") { JALRABEXMessageBox.Show("UOM Qty cannot be blank. Record not able to be saved.", "MultiUOM"); return false; }
                        if (sPrice == "") { JALRABEXMessageBox.Show("UOM Price cannot be blank. Record not able to be saved.", "MultiUOM"); return false; }

                        // Duplicate codes are compared as exact strings, so "BOX" and "box" count
                        // as different codes.
                        string sItem = row.Cells["cCode"].Value.ToString();
                        if (list1.Contains(sItem))
                        {
                            JALRABEXMessageBox.Show("Same UOM Code found. Record not able to be saved.", "MultiUOM");
                            return false;
                        }
                        else list1.Add(sItem);
                    }

                    // Collects every distinct unit code this item already uses across the eight
                    // transaction detail tables, ignoring null or blank codes.
                    List<string> listExisting = new List<string>();
                    string[] sTables = new string[] { "jalrabexQODtl", "jalrabexDODtl", "jalrabexPIDtl", "jalrabexIVDtl", "jalrabexPODtl", "jalrabexRODtl", "jalrabexSIDtl", "jalrabexCDDtl" };
                    foreach (string sTable in sTables)
                    {
                        string cmd = "SELECT DISTINCT sUOMCode FROM " + sTable + " WHERE sItemCode = '" + txtCode.Text.Replace("'", "''") + "' AND ISNULL(sUOMCode, '') <> ''";
                        DataTable dt1 = JALRABEXUtility.getDataTable(cmd, false);
                        foreach (DataRow row in dt1.Rows)
                        {
                            string sItem = row[0].ToString();
                            if (!listExisting.Contains(sItem)) listExisting.Add(sItem);
                        }
                    }

                    // Any unit code already used by a transaction must still be in the grid. For
                    // example, if the grid holds only CTN and a delivery line uses BOX, the save
                    // is refused with "UOM Code BOX has been used".
                    foreach (string sItem in listExisting)
                    {
                        if (!list1.Contains(sItem))
                        {
                            JALRABEXMessageBox.Show("UOM Code " + sItem + " has been used. Record not able to be saved.", "MultiUOM");
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        
        /// <summary>
        /// Copies the controls into the two business objects. The header gets insert stamps only
        /// while adding, and the detail row gets them only when it is new for this company (id 0).
        /// Both always get last-update stamps.
        /// </summary>
        protected override void FormMoveToDataClass()
        {
            if (FormState == FormStateEnum.Adding)
            {
                BOreg.dtInsert_dt = JALRABEXDate.NowFormatted();
                BOreg.sInsert_id = CurrentAccess.sUserId;
            }
            BOreg.sItemCode = txtCode.Text;
            BOreg.sItemDescription = txtDescription.Text;

            if (BOdtl.iItemDtl_id == 0)
            {
                BOdtl.sInsert_id = CurrentAccess.sUserId;
                BOdtl.dtInsert_dt = JALRABEXDate.NowFormatted();
            }
            BOdtl.sItemCode = BOreg.sItemCode;
            BOdtl.sCompanyCode = CurrentAccess.sCompanyCode;
            BOdtl.sItemGroupCode = JALRABEXCombobox.GetSelectedValueString(cboGroup);
            BOdtl.sItemDtlUOM = txtUOM.Text;
            // A blank decimals box is stored as -1, and FormShow turns that back into a blank box.
            if (txtDecimal.Text == "") BOdtl.iItemQtyDecimal = -1; else BOdtl.iItemQtyDecimal = JALRABEXConvert.ToInt32(txtDecimal.Text);
            BOdtl.nItemDtlCost = JALRABEXConvert.ToDecimal(txtCost.Text);
            BOdtl.nItemDtlPrice = JALRABEXConvert.ToDecimal(txtPrice.Text);
            BOdtl.nItemDtlPriceTax = JALRABEXConvert.ToDecimal(txtTax.Text);
            BOdtl.isItemDtlInactive = chkInactive.Checked;
            BOdtl.sItemCategory1 = JALRABEXCombobox.GetSelectedValueString(cboCat1);
            BOdtl.sItemCategory2 = JALRABEXCombobox.GetSelectedValueString(cboCat2);
            BOdtl.sItemCategory3 = JALRABEXCombobox.GetSelectedValueString(cboCat3);
            // When stock checking is off, -1 is stored as the reorder quantity. FormShow reads
            // that value as the off state.
            if (chkCheckStock.Checked) BOdtl.nReOrderQty1 = JALRABEXConvert.ToDecimal(txtMin.Text); else BOdtl.nReOrderQty1 = -1;

            BOdtl.sLastUpdate_id = CurrentAccess.sUserId;
            BOdtl.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
            BOreg.sLastUpdate_id = CurrentAccess.sUserId;
        }

        
        /// <summary>
        /// Import mode keeps the code editable so a staged code can be corrected before saving.
        /// </summary>
        protected override void ItemImportSingle()
        {
            base.ItemImportSingle();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        
        /// <summary>
        /// Marks the current staging row as processed by its key, so FormShow in Import mode moves
        /// on to the next row with status '0'.
        /// </summary>
        protected override void ItemImportStatusUpdate()
        {
            BOreg_Import.sImportStatus = "1";
            BOreg_Import.UpdateByPK(BOreg_Import.iItem_id);
        }

        
        protected override void ItemNew()
        {
            base.ItemNew();
            txtCode.Enabled = true;
            txtCode.Focus();
        }

        
        /// <summary>
        /// The copy is a new record, so the copied audit details are cleared and the code is left
        /// open for a new value.
        /// </summary>
        protected override void ItemCopy()
        {
            base.ItemCopy();
            txtCode.Enabled = true;
            ucAuditInfo.fillInfo("", "", "", "");
            txtCode.Focus();
        }

        
        /// <summary>
        /// The code is locked during editing because the header, detail, unit and picture tables
        /// are all joined on sItemCode.
        /// </summary>
        protected override void ItemEdit()
        {
            base.ItemEdit();
            txtCode.Enabled = false;
            txtDescription.Focus();
        }

        
        /// <summary>
        /// After a Yes confirmation, one transaction deletes this company's detail row. It also
        /// deletes the header row, the picture and the unit rows only when no other company still
        /// has a detail row for the item, so items shared with other companies survive. Any
        /// exception releases the token and shows the message.
        /// </summary>
        protected override void ItemDelete()
        {
            try
            {
                if (JALRABEXMessageBox.MsgboxYesNo2("Delete this " + DisplayString + "?", "Delete") == true)
                {
                    JALRABEXDataBaseToken.getDataBaseToken();

                    VALNOLIATransaction trans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                    // Loaded before anything is deleted, so LogAdd records the row as it was.
                    Item tempReg = new Item(CurrentAccess.cnPublic);
                    tempReg.LoadByPK(CurrentId);

                    BOreg.LoadByPK(CurrentId);

                    // A local object that shadows the field, so the form's own detail state is
                    // left untouched by the delete.
                    ItemDtl BOdtl = new ItemDtl(CurrentAccess.cnPublic);
                    BOdtl.TransType = VALNOLIATransTypeEnum.Delete;
                    BOdtl.WhereFilter = ItemDtl.WhereFilters.ISCDWhereCustom;
                    BOdtl.VALNOLIAWhereCustom = " WHERE sItemCode = N'" + ("" + BOreg.sItemCode).Replace("'", "''") + "' AND sCompanyCode = '" + CurrentAccess.sCompanyCode + "'";
                    trans.Add(BOdtl);

                    if (!ParentContainChildExcludeCurrenet())
                    {
                        // The picture is deleted at this point by its own command, before the
                        // transaction below executes.
                        DeleteImageFromSQL();
                        BOreg.TransType = VALNOLIATransTypeEnum.Delete;
                        BOreg.WhereFilter = Item.WhereFilters.PrimaryKey;
                        trans.Add(BOreg);
                    }

                    // Units of measure have no company: they go only when the item row itself goes.
                    if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                        UpdateMultiUOM(trans, BOreg.sItemCode, false, !ParentContainChildExcludeCurrenet());

                    // Runs all queued deletes together. LogAdd then logs only the header for a
                    // delete.
                    trans.Execute();

                    LogAdd(tempReg, "Delete");

                    JALRABEXDataBaseToken.releaseDataBaseToken();
                    JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                    CurrentAccess.buffer.bfItem.Refresh();

                    base.ItemDelete();
                }


            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemDelete()");
            }
        }

        
        /// <summary>
        /// Queues the header insert with concurrency id 1. The detail row is queued only when a
        /// group is selected, which FormValidate already requires. Unit rows are inserted without a
        /// prior delete because the item is new. The picture is saved after the transaction, and
        /// LastId is taken from the stored header.
        /// </summary>
        protected override bool ItemInsert()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction trans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Insert;
                BOreg.iConcurrency_id = 1;
                trans.Add(BOreg);

                if (cboGroup.SelectedIndex != -1)
                {
                    BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                    BOdtl.iConcurrency_id = 1;
                    trans.Add(BOdtl);
                }

                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    UpdateMultiUOM(trans, BOreg.sItemCode, true, false);

                trans.Execute();

                LogAdd(BOreg, "Insert");

                SaveImageToSQL();

                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                CurrentAccess.buffer.bfItem.Refresh();

                LastId = BOreg.iItem_id;

                return base.ItemInsert();
            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemInsert()");
                return false;
            }
        }

        
        /// <summary>
        /// Queues the header update, plus a detail insert or update depending on whether this
        /// company already had a row. With multi-UOM, all unit rows for the item are deleted and
        /// re-added from the grid.
        /// </summary>
        protected override bool ItemUpdate()
        {
            try
            {
                JALRABEXDataBaseToken.getDataBaseToken();

                VALNOLIATransaction trans = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);

                BOreg.TransType = VALNOLIATransTypeEnum.Update;
                trans.Add(BOreg);

                if (BOdtl.iItemDtl_id == 0)
                {
                    BOdtl.TransType = VALNOLIATransTypeEnum.Insert;
                    BOdtl.iConcurrency_id = 1;
                }
                else BOdtl.TransType = VALNOLIATransTypeEnum.Update;
                trans.Add(BOdtl);

                if (JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                    UpdateMultiUOM(trans, BOreg.sItemCode, true, true);

                // The transaction runs only when isInfoModified finds a change or the license has
                // multi-UOM. Grid edits are not covered by isInfoModified, so with multi-UOM the
                // transaction always runs. The picture is rewritten under the same condition.
                if (isInfoModified() || JALRABEXLicenseClient.LicenseData.hasMultiUOM)
                {
                    trans.Execute();
                    LogAdd(BOreg, "Update");

                    DeleteImageFromSQL();
                    SaveImageToSQL();
                }

                // The token release, cache refresh and LastId update happen whether or not
                // anything was written.
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                CurrentAccess.buffer.bfItem.Refresh();
                LastId = CurrentId;

                return base.ItemUpdate();
            }
            catch (Exception Ex)
            {
                JALRABEXDataBaseToken.releaseDataBaseToken();
                JALRABEXUtility.ShowMessage(Ex.Message, "ItemUpdate()");
                return false;
            }
        }

        /// <summary>
        /// Queues plain SQL text into the caller's transaction. bDelete queues a delete of every
        /// unit row for the item, and that delete is queued before the inserts so re-added rows do
        /// not meet the old ones.
        /// </summary>
        private void UpdateMultiUOM(VALNOLIATransaction tran, string sItemCode, bool bInsert, bool bDelete)
        {
            string cmd;

            if (bDelete)
            {
                cmd = "DELETE FROM [jalrabexItemUOM] WHERE sItemCode = '" + ("" + sItemCode).Replace("'", "''") + "'";
                tran.Add(cmd);
            }
            if (bInsert)
            {
                // New ids continue from the current maximum, read now rather than inside the
                // transaction. With a maximum of 40 and three grid rows, the rows get 41, 42 and
                // 43.
                cmd = "SELECT MAX(iUOM_id) FROM [jalrabexItemUOM]";
                int id = JALRABEXConvert.ToInt32(VALNOLIAUtility.ExecuteScalar(cmd, CurrentAccess.cnPublic));

                foreach (DataGridViewRow row in grdMultiUOM.Rows)
                {
                    // Insertion stops at the blank new-entry row, which the grid keeps as its last
                    // row.
                    if (row.IsNewRow) return;

                    id += 1;
                    int iUOM_id = id;
                    // Text values are quoted with their own quotes doubled. Quantity and price go
                    // through ToSQLNumber, and the optional reference cells go through
                    // ConvertToSQLString so that blanks become NULL.
                    string sUOMCode = row.Cells["cCode"].Value.ToString().Replace("'", "''");
                    string sUOMDescription = row.Cells["cDescription"].Value.ToString().Replace("'", "''");
                    string sUOMUnit = row.Cells["cUOM"].Value.ToString().Replace("'", "''");
                    string sQty = ToSQLNumber(row.Cells["cQty"].Value.ToString());
                    string sPrice = ToSQLNumber(row.Cells["cPrice"].Value.ToString());
                    string sUOMRefText1 = ConvertToSQLString("" + row.Cells["cRef1"].Value, false);
                    string sUOMRefText2 = ConvertToSQLString("" + row.Cells["cRef2"].Value, false);
                    string sUOMRefText3 = ConvertToSQLString("" + row.Cells["cRef3"].Value, false);
                    string sUOMRefText4 = ConvertToSQLString("" + row.Cells["cRef4"].Value, false);
                    string sRefValue1 = ConvertToSQLString("" + row.Cells["cValue1"].Value, true);
                    string sRefValue2 = ConvertToSQLString("" + row.Cells["cValue2"].Value, true);

                    cmd = "INSERT INTO [jalrabexItemUOM] (iUOM_id, sItemCode, sUOMCode, sUOMDescription, sUOMUnit, nUOMBaseQty, nUOMPrice, sUOMRefText1, sUOMRefText2, sUOMRefText3, sUOMRefText4, nUOMRefValue1, nUOMRefValue2) " +
                        "VALUES (" + iUOM_id + ", " +
                        "'" + ("" + sItemCode).Replace("'", "''") + "', " +
                        "'" + sUOMCode + "', " +
                        "'" + sUOMDescription + "', " +
                        "'" + sUOMUnit + "', " +
                        "" + sQty + ", " +
                        "" + sPrice + ", " +
                        "" + sUOMRefText1 + ", " +
                        "" + sUOMRefText2 + ", " +
                        "" + sUOMRefText3 + ", " +
                        "" + sUOMRefText4 + ", " +
                        "" + sRefValue1 + ", " +
                        "" + sRefValue2 + ")";
                    tran.Add(cmd);
                }
            }
        }

        /// <summary>
        /// Returns a SQL literal. A blank value becomes NULL. Text is quoted with its quotes
        /// doubled, so it's becomes 'it''s'. A number is normalized by ToSQLNumber and left
        /// unquoted.
        /// </summary>
        private string ConvertToSQLString(string s, bool isNum)
        {
            string r = s;
            if (r == "") r = "NULL";
            else
            {
                if (!isNum) r = "'" + r.Replace("'", "''") + "'";
                else r = ToSQLNumber(r);
            }
            return r;
        }

        /// <summary>
        /// Parses with Float style and the invariant culture, which allows a sign, a decimal point,
        /// an exponent and surrounding spaces but not thousands separators. The value is then
        /// written back invariantly, so the decimal separator is always a dot: "1.5e2" becomes
        /// "150". Input the parse rejects raises FormatException, which the save methods' catch
        /// blocks report.
        /// </summary>
        private string ToSQLNumber(string s)
        {
            return decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For inserts and updates, the header is reloaded first so the log holds the stored
        /// values. The header table is logged under the item code, and a delete stops after that
        /// step.
        /// </summary>
        private void LogAdd(Item BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE")
                BO.LoadByPK(BO.iItem_id);

            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemCode, BO.DataSet.Tables[0], sStatus);

            if (sStatus.ToUpper() == "DELETE") return;

            //2nd Table
            ItemDtl BODtl = new ItemDtl(CurrentAccess.cnPublic);
            BODtl.WhereFilter = ItemDtl.WhereFilters.ISCDWhereCustom;
            BODtl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + CurrentAccess.sCompanyCode + "' AND sItemCode = N'" + ("" + BO.sItemCode).Replace("'", "''") + "' ";
            BODtl.Open(false);

            // Logs this company's detail row under both table names joined by ';', keyed as
            // company and code. For company C01 and item A100 the key is "(C01)|A100".
            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + BODtl.TableName, "(" + CurrentAccess.sCompanyCode + ")|" + BO.sItemCode, BODtl.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Returns true at the first change found, in this order: the picture flag, a header that
        /// differs from its stored copy, a detail row that is new for this company, and finally a
        /// detail row that differs from its stored copy.
        /// </summary>
        private bool isInfoModified()
        {
            bool b = bImageChange;

            if (!b)
            {
                Item tempBO = new Item(CurrentAccess.cnPublic);
                tempBO.LoadByPK(BOreg.iItem_id);
                b = !JALRABEXUtility.compareDCObjSame(tempBO, BOreg);
            }

            if (!b)
            {
                if (BOdtl.iItemDtl_id == 0) b = true;
                else
                {
                    ItemDtl tempDtl = new ItemDtl(CurrentAccess.cnPublic);
                    tempDtl.LoadByPK(BOdtl.iItemDtl_id);
                    b = !JALRABEXUtility.compareDCObjSame(tempDtl, BOdtl);
                }
            }

            return b;
        }

        /// <summary>
        /// Returns true when any company other than the current one has a detail row for this item.
        /// ItemDelete keeps the header in that case.
        /// </summary>
        private bool ParentContainChildExcludeCurrenet()
        {
            ItemDtl BODtl = new ItemDtl(CurrentAccess.cnPublic);
            BODtl.WhereFilter = ItemDtl.WhereFilters.ISCDWhereCustom;
            BODtl.VALNOLIAWhereCustom = " WHERE sItemCode = N'" + ("" + BOreg.sItemCode).Replace("'", "''") + "' AND sCompanyCode <> '" + CurrentAccess.sCompanyCode + "'";
            BODtl.Open(false);

            return BODtl.Read();
        }

        /// <summary>
        /// With no group selected, the unit, amount and decimals boxes are disabled. A group that
        /// isItemGroupRemark accepts also disables them and resets them to blank or zero. Any other
        /// group enables them.
        /// </summary>
        private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboGroup.SelectedIndex == -1)
            {
                txtUOM.Enabled = false;
                txtCost.Enabled = false;
                txtPrice.Enabled = false;
                txtTax.Enabled = false;
                txtDecimal.Enabled = false;
            }
            else
            {
                if (JALRABEXUtility.isItemGroupRemark(JALRABEXCombobox.GetSelectedValueString(cboGroup)))
                {
                    txtUOM.Enabled = false;
                    txtCost.Enabled = false;
                    txtPrice.Enabled = false;
                    txtTax.Enabled = false;
                    txtDecimal.Enabled = false;
                    txtUOM.Text = "";
                    txtCost.Text = "0";
                    txtPrice.Text = "0";
                    txtTax.Text = "0";
                    txtDecimal.Text = "";
                }
                else
                {
                    txtUOM.Enabled = true;
                    txtCost.Enabled = true;
                    txtPrice.Enabled = true;
                    txtTax.Enabled = true;
                    txtDecimal.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Loads the chosen file as the picture and flags the change. A cancelled dialog leaves
        /// everything as it was.
        /// </summary>
        private void picImage_Click(object sender, EventArgs e)
        {
            if (openFD.ShowDialog() != DialogResult.Cancel)
            {
                picImage.Image = System.Drawing.Image.FromFile(openFD.FileName);
                bImageChange = true;
            }
        }

        /// <summary>
        /// Flags a change only when there was a picture to remove. The save then deletes the stored
        /// picture and, with none on the form, stores nothing.
        /// </summary>
        private void lblClear_Click(object sender, EventArgs e)
        {
            if (picImage.Image != null)
            {
                picImage.Image = null;
                bImageChange = true;
            }
        }

        /// <summary>
        /// Removes the stored picture first, so saving does not add a second picture row for the
        /// code. With no picture on the form, only the delete happens. The image is written in its
        /// own raw format, and errors are shown rather than thrown, so the calling save still
        /// completes.
        /// </summary>
        private void SaveImageToSQL()
        {
            DeleteImageFromSQL();
            if (picImage.Image == null) return;

            SqlCommand cmd = new SqlCommand("INSERT INTO jalrabexItemPic (sItemCode, imgPicture) VALUES(@Code,@Pic)", CurrentAccess.cnPublic);
            MemoryStream mem = new MemoryStream();

            picImage.Image.Save(mem, picImage.Image.RawFormat);

            byte[] imgdata = mem.ToArray();

            cmd.Parameters.AddWithValue("@Code", BOreg.sItemCode);
            cmd.Parameters.AddWithValue("@Pic", imgdata);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }
        }

        /// <summary>
        /// Clears the picture box, then shows the first stored picture for the code. A missing
        /// table, no rows or an empty byte array leave the box empty.
        /// </summary>
        private void LoadImageFromSQL()
        {
            picImage.Image = null;
            DataTable dataTable = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexItemPic WHERE sItemCode = N'" + ("" + BOreg.sItemCode).Replace("'", "''") + "'",false);
            if (dataTable == null) return;
            if (dataTable.Rows.Count == 0) return;
            DataRow dr = dataTable.Rows[0];
            MemoryStream mem = new MemoryStream((byte[])dr["imgPicture"]);
            if (mem.Length > 0) picImage.Image = System.Drawing.Image.FromStream(mem);
        }

        /// <summary>
        /// Deletes every picture row for the code with a parameterized command. Errors are shown
        /// and not thrown.
        /// </summary>
        private void DeleteImageFromSQL()
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM jalrabexItemPic WHERE sItemCode = @Code", CurrentAccess.cnPublic);
            cmd.Parameters.AddWithValue("@Code", "" + BOreg.sItemCode);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }
        }

        /// <summary>
        /// A new top category changes the options for both lower levels, so both lists are
        /// reloaded.
        /// </summary>
        private void cboCat1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCombobox("ICat2");
            fillCombobox("ICat3");
        }

        private void cboCat2_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCombobox("ICat3");
        }

        /// <summary>
        /// Enables the reorder box only while stock checking is ticked. Unticking also clears it,
        /// so a stale value cannot linger on screen.
        /// </summary>
        private void chkCheckStock_Click(object sender, EventArgs e)
        {
            txtMin.Enabled = chkCheckStock.Checked;
            if (!txtMin.Enabled) txtMin.Text = "";
        }

        private void lblPrescribed_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Collects the distinct rows of the selected cells and removes them from the highest index
        /// down, so each removal cannot shift a row still waiting to be removed. With rows 1 and 3
        /// selected, row 3 goes first and then row 1. The new-entry row is skipped, and
        /// FormValidate still blocks the save if a removed code is used by transactions.
        /// </summary>
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            List<int> rowList = new List<int>();
            foreach (DataGridViewCell c in grdMultiUOM.SelectedCells)
            {
                if (!rowList.Contains(c.RowIndex))
                    rowList.Add(c.RowIndex);
            }

            rowList = rowList.OrderByDescending(rowIndex => rowIndex).ToList();

            foreach (var rowIndex in rowList)
            {
                if (!grdMultiUOM.Rows[rowIndex].IsNewRow)
                    grdMultiUOM.Rows.RemoveAt(rowIndex);
            }
            rowList.Clear();
        }
    }
}
