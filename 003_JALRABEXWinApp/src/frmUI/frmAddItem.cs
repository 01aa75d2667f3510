/*
 * Shows a dialog that adds a new item, prefilled from values the caller passes in: code,
 * description, unit, and one price that goes into selling price or cost depending on a flag. On
 * load it fills the group and three category combos, clears every field, applies the passed values
 * and locks the code box. Saving validates the entry and builds an Item and an ItemDtl. While a
 * database token is held, it inserts both in one transaction, logs the stored rows and replaces
 * the item's picture. It then refreshes the item buffer and the main form's combos, and closes
 * with OK. The category combos cascade: the category 2 list is filtered by category 1, and the
 * category 3 list by category 2.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public class frmAddItem : ccForm
    {
        /// <summary>
        /// The values are only stored here; frmAddItem_Load applies them after FormClear, so
        /// writing them into controls at this point would be wiped.
        /// </summary>
        public frmAddItem(string itemcode, string desc, string uom, decimal price, bool customer)
        {
            InitializeComponent();
            this._sItemCode = itemcode;
            this._sDescription = desc;
            this._sUOM = uom;
            this._nUnitPrice = price;
            // True sends the passed price to the selling price box, false sends it to the cost
            // box.
            this._isCustomer = customer;
        }

        #region Datamember

        private string _sItemCode;
        private string _sDescription;
        private string _sUOM;
        private decimal _nUnitPrice;
        private bool _isCustomer;
        /// <summary>
        /// Set to true by picImage_Click and lblClear_Click when the picture is replaced or
        /// removed.
        /// </summary>
        private bool bImageChange;

        #endregion

        #region General Method

        /// <summary>
        /// Cost, price and tax reset to "0" rather than empty, so the mandatory check in
        /// btnOK_Click accepts them when left untouched.
        /// </summary>
        private void FormClear()
        {
            txtCode.Text = "";
            cboGroup.NullValue();
            txtDescription.Text = "";
            txtUOM.Text = "";
            txtDecimal.Text = "";
            txtCost.Text = "0";
            txtPrice.Text = "0";
            txtTax.Text = "0";
            chkInactive.Checked = false;
            chkCheckStock.Checked = false;
            txtMin.Text = "";
            cboCat1.NullValue();
            cboCat2.NullValue();
            cboCat3.NullValue();
            picImage.Image = null;
        }

        #endregion

        #region Event member

        /// <summary>
        /// Combos are filled before FormClear nulls their selection; the caller's values are
        /// applied last so they survive the reset, and the code box is disabled so the saved code
        /// stays the one passed in.
        /// </summary>
        private void frmAddItem_Load(object sender, EventArgs e)
        {
            fillCombobox("");

            FormClear();
            txtCode.Text = _sItemCode;
            txtCode.Enabled = false;
            txtDescription.Text = _sDescription;
            txtUOM.Text = _sUOM;
            // Example: price 12.50 with customer true puts "12.50" in txtPrice and leaves txtCost
            // at "0"; with false it is the other way round.
            if (_isCustomer)
                txtPrice.Text = _nUnitPrice.ToString();
            else
                txtCost.Text = _nUnitPrice.ToString();
            
        }

        /// <summary>
        /// An empty key loads all four lists in dependency order: category 2 is filtered by
        /// category 1's selected value, and category 3 by category 2's. Each named key reloads one
        /// list and, if something was selected, reselects that value afterwards.
        /// </summary>
        private void fillCombobox(string sType)
        {
            switch (sType)
            {
                case "":
                    JALRABEXLoadCombo.loadCboItemGroup(cboGroup);
                    JALRABEXLoadCombo.loadCboItemCat1(cboCat1);
                    JALRABEXLoadCombo.loadCboItemCat2(cboCat2, cboCat1.GetSelectedValueString());
                    JALRABEXLoadCombo.loadCboItemCat3(cboCat3, cboCat2.GetSelectedValueString());
                    break;

                case "IGroup":
                    if (cboGroup.SelectedIndex != -1)
                    {
                        // The selected value is read before the reload because reloading replaces
                        // the list items.
                        string sthis = cboGroup.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboItemGroup(cboGroup);
                        cboGroup.SetSelectedValue(sthis);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemGroup(cboGroup);
                    };
                    break;

                case "ICat1":
                    if (cboCat1.SelectedIndex != -1)
                    {
                        string sthis = cboCat1.GetSelectedValueString();
                        JALRABEXLoadCombo.loadCboItemCat1(cboCat1);
                        cboCat1.SetSelectedValue(sthis);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat1(cboCat1);
                    };
                    break;

                case "ICat2":
                    if (cboCat2.SelectedIndex != -1)
                    {
                        string sthis = cboCat2.GetSelectedValueString();
                        // The category 2 list is filtered by whatever category 1 currently holds.
                        JALRABEXLoadCombo.loadCboItemCat2(cboCat2, cboCat1.GetSelectedValueString());
                        cboCat2.SetSelectedValue(sthis);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat2(cboCat2, cboCat1.GetSelectedValueString());
                    };
                    break;

                case "ICat3":
                    if (cboCat3.SelectedIndex != -1)
                    {
                        string sthis = cboCat3.GetSelectedValueString();
                        // The category 3 list is filtered by category 2's current selection.
                        JALRABEXLoadCombo.loadCboItemCat3(cboCat3, cboCat2.GetSelectedValueString());
                        cboCat3.SetSelectedValue(sthis);
                    }
                    else
                    {
                        JALRABEXLoadCombo.loadCboItemCat3(cboCat3, cboCat2.GetSelectedValueString());
                    };
                    break;
            }
        }

        /// <summary>
        /// Validates the entry, then saves everything. Any exception after validation is shown in a
        /// message box and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Check Entry
            if ((txtCode.Text == "" || cboGroup.SelectedIndex == -1 || txtCost.Text == "") || txtPrice.Text == "")
            {
                // Reached when code, cost or price is empty or no group is selected; description,
                // unit and tax may be blank.
                JALRABEXUtility.ShowMessage("MANDATORY");
                return;
            }
            else if ((!JALRABEXUtility.IsNumeric(txtCost.Text)) || (!JALRABEXUtility.IsNumeric(txtPrice.Text)))
            {
                // Only cost and price are checked for numbers; tax is converted below without this
                // check.
                JALRABEXUtility.ShowMessage("Numeric");
                return;
            }
            else
            {
                try
                {

                    // Both business objects use the shared public connection.
                    Item _Item = new Item(CurrentAccess.cnPublic);
                    ItemDtl _ItemDtl = new ItemDtl(CurrentAccess.cnPublic);

                    _Item.dtInsert_dt = JALRABEXDate.NowFormatted();
                    _Item.sInsert_id = CurrentAccess.sUserId;
                    _Item.dtLastUpdate_dt = JALRABEXDate.NowFormatted();
                    _Item.sLastUpdate_id = CurrentAccess.sUserId;
                    _Item.sItemCode = txtCode.Text;
                    _Item.sItemDescription = txtDescription.Text;
                    // Insert stamps are set only while the detail id is 0.
                    if (_ItemDtl.iItemDtl_id == 0)
                    {
                        _ItemDtl.sInsert_id = CurrentAccess.sUserId;
                        _ItemDtl.dtInsert_dt = JALRABEXDate.NowFormatted();
                    }
                    _ItemDtl.sItemCode = _Item.sItemCode;
                    _ItemDtl.sCompanyCode = CurrentAccess.sCompanyCode;
                    _ItemDtl.sItemGroupCode = cboGroup.GetSelectedValueString();
                    _ItemDtl.sItemDtlUOM = txtUOM.Text;
                    // A blank Qty Decimal is stored as -1; for example "2" is stored as 2.
                    if (txtDecimal.Text == "") _ItemDtl.iItemQtyDecimal = -1;
                    else _ItemDtl.iItemQtyDecimal = JALRABEXConvert.ToInt32(txtDecimal.Text);
                    _ItemDtl.nItemDtlCost = JALRABEXConvert.ToDecimal(txtCost.Text);
                    _ItemDtl.nItemDtlPrice = JALRABEXConvert.ToDecimal(txtPrice.Text);
                    _ItemDtl.nItemDtlPriceTax = JALRABEXConvert.ToDecimal(txtTax.Text);
                    _ItemDtl.isItemDtlInactive = chkInactive.Checked;
                    _ItemDtl.sItemCategory1 = cboCat1.GetSelectedValueString();
                    _ItemDtl.sItemCategory2 = cboCat2.GetSelectedValueString();
                    _ItemDtl.sItemCategory3 = cboCat3.GetSelectedValueString();

                    // When stock checking is off, the reorder quantity is stored as -1; when it is
                    // on and the box holds "5", it is stored as 5.
                    if (chkCheckStock.Checked) _ItemDtl.nReOrderQty1 = JALRABEXConvert.ToDecimal(txtMin.Text);
                    else _ItemDtl.nReOrderQty1 = -1;

                    _ItemDtl.sLastUpdate_id = CurrentAccess.sUserId;
                    _ItemDtl.dtLastUpdate_dt = JALRABEXDate.NowFormatted();

                    // The token is taken before the transaction and released in the finally block,
                    // so it is freed even if Execute, logging or the image save throws.
                    JALRABEXDataBaseToken.getDataBaseToken();
                    try
                    {

                    // Item and detail are queued in one transaction and written together by
                    // Execute.
                    VALNOLIATransaction SCDTransaction = new VALNOLIATransaction(CurrentAccess.cnPublic, CurrentAccess.iCommandTimeout);
                    _Item.TransType = VALNOLIATransTypeEnum.Insert;
                    // New rows start with concurrency id 1.
                    _Item.iConcurrency_id = 1;
                    SCDTransaction.Add(_Item);

                    // Validation has already returned when no group is selected, so the detail is
                    // always added here.
                    if (cboGroup.SelectedIndex != -1)
                    {
                        _ItemDtl.TransType = VALNOLIATransTypeEnum.Insert;
                        _ItemDtl.iConcurrency_id = 1;
                        SCDTransaction.Add(_ItemDtl);
                    }
                    SCDTransaction.Execute();

                    // Runs after Execute so the log reads back the rows just stored.
                    LogAdd(_Item, "Insert");

                    // The picture is written through its own commands, outside the transaction;
                    // errors there only show a message and do not stop the dialog from closing.
                    SaveImageToSQL(_Item.sItemCode);
                    }
                    finally
                    {
                        JALRABEXDataBaseToken.releaseDataBaseToken();
                    }

                    // Marks the item table as changed, refreshes the item buffer and reloads the
                    // main form's item combos so the new item shows up.
                    JALRABEXUtility.updateTableLastUpdate("jalrabexItem");
                    CurrentAccess.buffer.bfItem.Refresh();

                    CurrentApp.fMain.reloadFormCombobox("Item");

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    JALRABEXMessageBox.Show(ex.Message, "Add Item");
                }
            }
        }

        /// <summary>
        /// For INSERT or UPDATE, reloads the item by primary key and logs its row; DELETE stops
        /// after that first entry. Otherwise it also loads the detail rows for the current company
        /// and item code and logs them under the combined table names. For example, company "C1"
        /// and item "ABC" give the key "(C1)|ABC".
        /// </summary>
        private void LogAdd(Item BO, string sStatus)
        {
            if (sStatus.ToUpper() == "INSERT" || sStatus.ToUpper() == "UPDATE") BO.LoadByPK(BO.iItem_id);
            JALRABEXRegLog.InsertRegLog(BO.TableName, BO.sItemCode, BO.DataSet.Tables[0], sStatus);
            if (sStatus.ToUpper() == "DELETE") return;

            ItemDtl _ItemDtl = new ItemDtl(CurrentAccess.cnPublic);
            _ItemDtl.WhereFilter = ItemDtl.WhereFilters.ISCDWhereCustom;
            // Single quotes are doubled before the values are concatenated into the filter; null
            // values become empty strings.
            _ItemDtl.VALNOLIAWhereCustom = " WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode ?? "").Replace("'", "''") + "' AND sItemCode = N'" + (BO.sItemCode ?? "").Replace("'", "''") + "' ";
            _ItemDtl.Open(false);

            JALRABEXRegLog.InsertRegLog(BO.TableName + ";" + _ItemDtl.TableName,
                                    "(" + CurrentAccess.sCompanyCode + ")|" + BO.sItemCode,
                                    _ItemDtl.DataSet.Tables[0], sStatus);
        }

        /// <summary>
        /// Always deletes the stored picture first, then inserts one only if the box holds an
        /// image, so a cleared picture leaves no row for the code.
        /// </summary>
        private void SaveImageToSQL(string code)
        {
            DeleteImageFromSQL(code);
            if (picImage.Image == null) return;

            SqlCommand mySqlCommand = new SqlCommand("INSERT INTO jalrabexItemPic (sItemCode, imgPicture) VALUES(@Code,@Pic)", CurrentAccess.cnPublic);
            MemoryStream mStream = new MemoryStream();
            // Saved in the image's own RawFormat, so the stored bytes keep the encoding the
            // picture was loaded with.
            picImage.Image.Save(mStream, picImage.Image.RawFormat);
            byte[] arrImage = mStream.ToArray();
            mySqlCommand.Parameters.AddWithValue("@Code", code);
            mySqlCommand.Parameters.AddWithValue("@Pic", arrImage);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }
        }

        /// <summary>
        /// Clears the box first; no rows, a null table or an empty byte array leave it empty,
        /// otherwise the first row's bytes are decoded into the image.
        /// </summary>
        private void LoadImageFromSQL(string code)
        {
            picImage.Image = null;
            DataTable dt = JALRABEXUtility.getDataTable("SELECT * FROM jalrabexItemPic WHERE sItemCode = N'" + (code ?? "").Replace("'", "''") + "'", false);
            if (dt == null) return;
            if (dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            MemoryStream ms = new MemoryStream((byte[])dr["imgPicture"]);
            if (ms.Length > 0) picImage.Image = Image.FromStream(ms);
        }

        /// <summary>
        /// A null code is sent as an empty string. Failures are shown as a message and not
        /// rethrown, so SaveImageToSQL still goes on to its insert.
        /// </summary>
        private void DeleteImageFromSQL(string code)
        {
            SqlCommand mySqlCommand = new SqlCommand("DELETE FROM jalrabexItemPic WHERE sItemCode = @Code", CurrentAccess.cnPublic);
            mySqlCommand.Parameters.AddWithValue("@Code", (object)code ?? "");
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                JALRABEXUtility.ShowMessage(ex.Message, "");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The change flag is set only when there was an image to remove.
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
        /// Any dialog result other than Cancel loads the chosen file into the box and flags the
        /// change.
        /// </summary>
        private void picImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image File|*.jpg; *.gif; *.bmp; *.png";
            dialog.InitialDirectory = "C:";
            dialog.Title = "Insert an Image";
            DialogResult result = dialog.ShowDialog();

            if (result != DialogResult.Cancel)
            {
                picImage.Image = Image.FromFile(dialog.FileName);
                bImageChange = true;
            }
        }

        /// <summary>
        /// With no group selected, the price fields are disabled. A remark group disables them and
        /// resets them to "0" or blank, so the mandatory check still passes. Any other group
        /// enables them.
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
                if (JALRABEXUtility.isItemGroupRemark(cboGroup.GetSelectedValueString()))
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
        /// Category 2 is reloaded before category 3 because the category 3 list is filtered by
        /// category 2's selection after its reload.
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
        /// Unticking clears the minimum; btnOK_Click stores -1 in that case anyway.
        /// </summary>
        private void chkCheckStock_Click(object sender, EventArgs e)
        {
            txtMin.Enabled = chkCheckStock.Checked;
            if (!txtMin.Enabled) txtMin.Text = "";
        }

        /// <summary>
        /// Reloads the group list directly, unlike fillCombobox("IGroup"), which also reselects the
        /// previous value.
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            frmAddItemGroup frm = new frmAddItemGroup();
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
                JALRABEXLoadCombo.loadCboItemGroup(this.cboGroup);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components; Dispose releases them when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddItem));
            this.grpEntry = new System.Windows.Forms.GroupBox();
            this.chkCheckStock = new JALRABEX.Utility.ccCheckBox();
            this.txtMin = new JALRABEX.Utility.ccTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurrency3 = new System.Windows.Forms.Label();
            this.lblCurrency2 = new System.Windows.Forms.Label();
            this.lblCurrency1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDecimal = new JALRABEX.Utility.ccTextBox();
            this.cboCat3 = new JALRABEX.Utility.ccComboBox();
            this.cboCat2 = new JALRABEX.Utility.ccComboBox();
            this.cboCat1 = new JALRABEX.Utility.ccComboBox();
            this.lblItemCategory3 = new System.Windows.Forms.Label();
            this.lblItemCategory2 = new System.Windows.Forms.Label();
            this.lblItemCategory1 = new System.Windows.Forms.Label();
            this.lblInactive = new System.Windows.Forms.Label();
            this.chkInactive = new JALRABEX.Utility.ccCheckBox();
            this.lblBelong = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTax = new JALRABEX.Utility.ccTextBox();
            this.lblClear = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new JALRABEX.Utility.ccTextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.txtCost = new JALRABEX.Utility.ccTextBox();
            this.cboGroup = new JALRABEX.Utility.ccComboBox();
            this.lblUOM = new System.Windows.Forms.Label();
            this.txtUOM = new JALRABEX.Utility.ccTextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new JALRABEX.Utility.ccTextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new JALRABEX.Utility.ccTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.grpEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // grpEntry
            // 
            this.grpEntry.Controls.Add(this.btnAddGroup);
            this.grpEntry.Controls.Add(this.chkCheckStock);
            this.grpEntry.Controls.Add(this.txtMin);
            this.grpEntry.Controls.Add(this.label2);
            this.grpEntry.Controls.Add(this.lblCurrency3);
            this.grpEntry.Controls.Add(this.lblCurrency2);
            this.grpEntry.Controls.Add(this.lblCurrency1);
            this.grpEntry.Controls.Add(this.label1);
            this.grpEntry.Controls.Add(this.txtDecimal);
            this.grpEntry.Controls.Add(this.cboCat3);
            this.grpEntry.Controls.Add(this.cboCat2);
            this.grpEntry.Controls.Add(this.cboCat1);
            this.grpEntry.Controls.Add(this.lblItemCategory3);
            this.grpEntry.Controls.Add(this.lblItemCategory2);
            this.grpEntry.Controls.Add(this.lblItemCategory1);
            this.grpEntry.Controls.Add(this.lblInactive);
            this.grpEntry.Controls.Add(this.chkInactive);
            this.grpEntry.Controls.Add(this.lblBelong);
            this.grpEntry.Controls.Add(this.lblTax);
            this.grpEntry.Controls.Add(this.txtTax);
            this.grpEntry.Controls.Add(this.lblClear);
            this.grpEntry.Controls.Add(this.picImage);
            this.grpEntry.Controls.Add(this.lblPrice);
            this.grpEntry.Controls.Add(this.txtPrice);
            this.grpEntry.Controls.Add(this.lblCost);
            this.grpEntry.Controls.Add(this.txtCost);
            this.grpEntry.Controls.Add(this.cboGroup);
            this.grpEntry.Controls.Add(this.lblUOM);
            this.grpEntry.Controls.Add(this.txtUOM);
            this.grpEntry.Controls.Add(this.lblDescription);
            this.grpEntry.Controls.Add(this.txtDescription);
            this.grpEntry.Controls.Add(this.lblGroup);
            this.grpEntry.Controls.Add(this.lblCode);
            this.grpEntry.Controls.Add(this.txtCode);
            this.grpEntry.Location = new System.Drawing.Point(5, 5);
            this.grpEntry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpEntry.Name = "grpEntry";
            this.grpEntry.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpEntry.Size = new System.Drawing.Size(630, 567);
            this.grpEntry.TabIndex = 0;
            this.grpEntry.TabStop = false;
            // 
            // chkCheckStock
            // 
            this.chkCheckStock.AutoSize = true;
            this.chkCheckStock.Location = new System.Drawing.Point(189, 397);
            this.chkCheckStock.Name = "chkCheckStock";
            this.chkCheckStock.Size = new System.Drawing.Size(59, 17);
            this.chkCheckStock.TabIndex = 21;
            this.chkCheckStock.Text = "Enable";
            this.chkCheckStock.UseVisualStyleBackColor = true;
            this.chkCheckStock.Click += new System.EventHandler(this.chkCheckStock_Click);
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(260, 395);
            this.txtMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMin.MaxLength = 20;
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(90, 20);
            this.txtMin.TabIndex = 22;
            this.txtMin.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Numeric;
            this.txtMin.TextForeColor = System.Drawing.Color.Empty;
            this.txtMin.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtMin.WaterMarkText = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 395);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 23);
            this.label2.TabIndex = 20;
            this.label2.Text = "Min. Stock Level";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency3
            // 
            this.lblCurrency3.Location = new System.Drawing.Point(360, 360);
            this.lblCurrency3.Name = "lblCurrency3";
            this.lblCurrency3.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency3.TabIndex = 19;
            this.lblCurrency3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency2
            // 
            this.lblCurrency2.Location = new System.Drawing.Point(360, 325);
            this.lblCurrency2.Name = "lblCurrency2";
            this.lblCurrency2.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency2.TabIndex = 16;
            this.lblCurrency2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrency1
            // 
            this.lblCurrency1.Location = new System.Drawing.Point(360, 290);
            this.lblCurrency1.Name = "lblCurrency1";
            this.lblCurrency1.Size = new System.Drawing.Size(40, 23);
            this.lblCurrency1.TabIndex = 13;
            this.lblCurrency1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 255);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 23);
            this.label1.TabIndex = 9;
            this.label1.Text = "Qty Decimal";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDecimal
            // 
            this.txtDecimal.Location = new System.Drawing.Point(190, 255);
            this.txtDecimal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDecimal.MaxLength = 20;
            this.txtDecimal.Name = "txtDecimal";
            this.txtDecimal.Size = new System.Drawing.Size(210, 20);
            this.txtDecimal.TabIndex = 10;
            this.txtDecimal.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Number;
            this.txtDecimal.TextForeColor = System.Drawing.Color.Empty;
            this.txtDecimal.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDecimal.WaterMarkText = "";
            // 
            // cboCat3
            // 
            this.cboCat3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat3.FormattingEnabled = true;
            this.cboCat3.Location = new System.Drawing.Point(190, 500);
            this.cboCat3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat3.Name = "cboCat3";
            this.cboCat3.Size = new System.Drawing.Size(210, 21);
            this.cboCat3.TabIndex = 28;
            // 
            // cboCat2
            // 
            this.cboCat2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat2.FormattingEnabled = true;
            this.cboCat2.Location = new System.Drawing.Point(190, 465);
            this.cboCat2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat2.Name = "cboCat2";
            this.cboCat2.Size = new System.Drawing.Size(210, 21);
            this.cboCat2.TabIndex = 26;
            this.cboCat2.SelectedIndexChanged += new System.EventHandler(this.cboCat2_SelectedIndexChanged);
            // 
            // cboCat1
            // 
            this.cboCat1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCat1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCat1.FormattingEnabled = true;
            this.cboCat1.Location = new System.Drawing.Point(190, 430);
            this.cboCat1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboCat1.Name = "cboCat1";
            this.cboCat1.Size = new System.Drawing.Size(210, 21);
            this.cboCat1.TabIndex = 24;
            this.cboCat1.SelectedIndexChanged += new System.EventHandler(this.cboCat1_SelectedIndexChanged);
            // 
            // lblItemCategory3
            // 
            this.lblItemCategory3.Location = new System.Drawing.Point(20, 500);
            this.lblItemCategory3.Name = "lblItemCategory3";
            this.lblItemCategory3.Size = new System.Drawing.Size(170, 23);
            this.lblItemCategory3.TabIndex = 27;
            this.lblItemCategory3.Text = "Category - 3";
            this.lblItemCategory3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemCategory2
            // 
            this.lblItemCategory2.Location = new System.Drawing.Point(20, 465);
            this.lblItemCategory2.Name = "lblItemCategory2";
            this.lblItemCategory2.Size = new System.Drawing.Size(170, 23);
            this.lblItemCategory2.TabIndex = 25;
            this.lblItemCategory2.Text = "Category - 2";
            this.lblItemCategory2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemCategory1
            // 
            this.lblItemCategory1.Location = new System.Drawing.Point(20, 430);
            this.lblItemCategory1.Name = "lblItemCategory1";
            this.lblItemCategory1.Size = new System.Drawing.Size(170, 23);
            this.lblItemCategory1.TabIndex = 23;
            this.lblItemCategory1.Text = "Category - 1";
            this.lblItemCategory1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInactive
            // 
            this.lblInactive.Location = new System.Drawing.Point(20, 535);
            this.lblInactive.Name = "lblInactive";
            this.lblInactive.Size = new System.Drawing.Size(170, 16);
            this.lblInactive.TabIndex = 29;
            this.lblInactive.Text = "Inactive";
            // 
            // chkInactive
            // 
            this.chkInactive.AutoSize = true;
            this.chkInactive.Location = new System.Drawing.Point(190, 537);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(15, 14);
            this.chkInactive.TabIndex = 30;
            this.chkInactive.UseVisualStyleBackColor = true;
            // 
            // lblBelong
            // 
            this.lblBelong.Location = new System.Drawing.Point(440, 55);
            this.lblBelong.Name = "lblBelong";
            this.lblBelong.Size = new System.Drawing.Size(170, 16);
            this.lblBelong.TabIndex = 4;
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(20, 360);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(170, 23);
            this.lblTax.TabIndex = 17;
            this.lblTax.Text = "Selling Price (Tax Inclusive)";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(190, 360);
            this.txtTax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTax.MaxLength = 20;
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(160, 20);
            this.txtTax.TabIndex = 18;
            this.txtTax.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtTax.TextForeColor = System.Drawing.Color.Empty;
            this.txtTax.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtTax.WaterMarkText = "";
            // 
            // lblClear
            // 
            this.lblClear.AutoSize = true;
            this.lblClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClear.ForeColor = System.Drawing.Color.Blue;
            this.lblClear.Location = new System.Drawing.Point(545, 430);
            this.lblClear.Name = "lblClear";
            this.lblClear.Size = new System.Drawing.Size(65, 13);
            this.lblClear.TabIndex = 31;
            this.lblClear.Text = "Clear Image";
            this.lblClear.Click += new System.EventHandler(this.lblClear_Click);
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.White;
            this.picImage.Location = new System.Drawing.Point(410, 220);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(200, 200);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picImage.TabIndex = 13;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(20, 325);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(170, 23);
            this.lblPrice.TabIndex = 14;
            this.lblPrice.Text = "Selling Price";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(190, 325);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPrice.MaxLength = 20;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(160, 20);
            this.txtPrice.TabIndex = 15;
            this.txtPrice.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtPrice.TextForeColor = System.Drawing.Color.Empty;
            this.txtPrice.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtPrice.WaterMarkText = "";
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(20, 290);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(170, 23);
            this.lblCost.TabIndex = 11;
            this.lblCost.Text = "Cost Price";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(190, 290);
            this.txtCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCost.MaxLength = 20;
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(160, 20);
            this.txtCost.TabIndex = 12;
            this.txtCost.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtCost.TextForeColor = System.Drawing.Color.Empty;
            this.txtCost.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCost.WaterMarkText = "";
            // 
            // cboGroup
            // 
            this.cboGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Location = new System.Drawing.Point(190, 55);
            this.cboGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(210, 21);
            this.cboGroup.TabIndex = 3;
            // 
            // lblUOM
            // 
            this.lblUOM.Location = new System.Drawing.Point(20, 220);
            this.lblUOM.Name = "lblUOM";
            this.lblUOM.Size = new System.Drawing.Size(170, 23);
            this.lblUOM.TabIndex = 7;
            this.lblUOM.Text = "UOM";
            this.lblUOM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUOM
            // 
            this.txtUOM.Location = new System.Drawing.Point(190, 220);
            this.txtUOM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUOM.MaxLength = 20;
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.Size = new System.Drawing.Size(210, 20);
            this.txtUOM.TabIndex = 8;
            this.txtUOM.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtUOM.TextForeColor = System.Drawing.Color.Empty;
            this.txtUOM.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtUOM.WaterMarkText = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(20, 90);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(170, 23);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(190, 90);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescription.Size = new System.Drawing.Size(420, 119);
            this.txtDescription.TabIndex = 6;
            this.txtDescription.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Normal;
            this.txtDescription.TextForeColor = System.Drawing.Color.Empty;
            this.txtDescription.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtDescription.WaterMarkText = "";
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(20, 55);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(170, 23);
            this.lblGroup.TabIndex = 2;
            this.lblGroup.Text = "Group *";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(170, 23);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code *";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(190, 20);
            this.txtCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCode.MaxLength = 25;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(210, 20);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextBoxType = JALRABEX.Utility.ccTextBox.TextBoxTypeEnum.Code;
            this.txtCode.TextForeColor = System.Drawing.Color.Empty;
            this.txtCode.WaterMarkForeColor = System.Drawing.Color.LightGray;
            this.txtCode.WaterMarkText = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(555, 575);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 80);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(465, 575);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 80);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGroup.Location = new System.Drawing.Point(406, 55);
            this.btnAddGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(21, 21);
            this.btnAddGroup.TabIndex = 32;
            this.btnAddGroup.Text = "+";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // frmAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 661);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpEntry);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAddItem";
            this.Text = "Add Item";
            this.Load += new System.EventHandler(this.frmAddItem_Load);
            this.grpEntry.ResumeLayout(false);
            this.grpEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpEntry;
        private ccCheckBox chkCheckStock;
        /// <summary>
        /// chkCheckStock_Click enables this box when ticked and disables and clears it when
        /// unticked.
        /// </summary>
        private ccTextBox txtMin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCurrency3;
        private System.Windows.Forms.Label lblCurrency2;
        private System.Windows.Forms.Label lblCurrency1;
        private System.Windows.Forms.Label label1;
        private ccTextBox txtDecimal;
        private ccComboBox cboCat3;
        private ccComboBox cboCat2;
        private ccComboBox cboCat1;
        private System.Windows.Forms.Label lblItemCategory3;
        private System.Windows.Forms.Label lblItemCategory2;
        private System.Windows.Forms.Label lblItemCategory1;
        private System.Windows.Forms.Label lblInactive;
        private ccCheckBox chkInactive;
        private System.Windows.Forms.Label lblBelong;
        private System.Windows.Forms.Label lblTax;
        private ccTextBox txtTax;
        private System.Windows.Forms.Label lblClear;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblPrice;
        private ccTextBox txtPrice;
        private System.Windows.Forms.Label lblCost;
        private ccTextBox txtCost;
        /// <summary>
        /// A selection here is mandatory for saving; cboCategory_SelectedIndexChanged reads it to
        /// enable or reset the price fields.
        /// </summary>
        private ccComboBox cboGroup;
        private System.Windows.Forms.Label lblUOM;
        private ccTextBox txtUOM;
        private System.Windows.Forms.Label lblDescription;
        private ccTextBox txtDescription;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblCode;
        private ccTextBox txtCode;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAddGroup;

    }
}
