/*
 * Shows a dialog that lists past unit prices of one item from a chosen document type, filtered by
 * business partner and currency, and returns the price the user picks. The constructor stores the
 * item, partner, type and currency. The Load handler fills the three combos from those values and
 * then calls refreshGrid, which the Refresh button also calls. refreshGrid builds a SQL query
 * whose table and column names come from the document code, copies the result into a fresh DataSet
 * and binds it to the grid. On OK, the selected row's price, optionally raised by an amount or a
 * percentage, and its currency, exchange rate and cost are stored in fields that the caller reads
 * back through the read-only properties.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmPriceDialog : ccForm
    {
        /// <summary>
        /// Constructor arguments are kept here. sCurrency is both an input (the initial currency
        /// filter) and an output (the currency of the picked row), while nPrice, nExch and nCost
        /// are set only by btnOK_Click.
        /// </summary>
        public string sItem;
        public string sBP;
        public string sType;
        public string sCurrency;
        public decimal nPrice;
        public decimal nExch;
        public decimal nCost;
        /// <summary>
        /// Read-only views of the results. They stay at their default zero unless OK is clicked
        /// while the grid has a current cell.
        /// </summary>
        public decimal Price { get { return nPrice; } }
        public string Currency { get { return sCurrency; } }
        public decimal Exchange { get { return nExch; } }
        public decimal Cost { get { return nCost; } }

        public frmPriceDialog(string sItem,string sBP,string sType,string sCurrency)
        {
            InitializeComponent();
            this.sItem = sItem;
            this.sBP = sBP;
            this.sCurrency = sCurrency;
            this.sType = sType;
            
        }

        /// <summary>
        /// The cboDocu codes decide which tables refreshGrid queries, so a code added here needs
        /// matching tables named jalrabex plus that code, with columns that follow the same
        /// pattern.
        /// </summary>
        private void frmItemDialog_Load(object sender, EventArgs e)
        {
            lblItem.Text = "Item: " + this.sItem;

            JALRABEXLoadCombo.loadCboBP(this.cboBP,true);
            JALRABEXCombobox.SetSelectedValue(this.cboBP,this.sBP);

            JALRABEXLoadCombo.loadCboCurrency(this.cboCurrency);
            // The empty-valued All entry sits first, so selecting it makes refreshGrid skip the
            // currency condition.
            this.cboCurrency.Items.Insert(0,new JALRABEXListItemString("","All"));
            JALRABEXCombobox.SetSelectedValue(this.cboCurrency,this.sCurrency);

            this.cboDocu.Items.Add(new JALRABEXListItemString("QO","Quotation"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("DO","Delivery Order"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("PI","Proforma Invoice"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("IV","Invoice"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("DN","Debit Note"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("CN","Credit Note"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("PO","Purchase Order"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("RO","Receive Order"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("SI","Supplier Invoice"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("SD","Supplier Debit Note"));
            this.cboDocu.Items.Add(new JALRABEXListItemString("SC","Supplier Credit Note"));
            JALRABEXCombobox.SetSelectedValue(this.cboDocu,this.sType);

            // Runs only after all combos are set, because refreshGrid reads its filters from their
            // selections.
            refreshGrid();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current cell, for example when the grid is empty, only the currency is
            // cleared. Price, exchange and cost keep their previous values, and the button still
            // closes the dialog with OK.
            if(grdPrice.CurrentCell==null) this.sCurrency="";
            else
            {
                DataGridViewRow drw = grdPrice.CurrentCell.OwningRow;

                this.nPrice = JALRABEXConvert.ToDecimal(drw.Cells["PriceAmt"].Value);
                // Adjustment works like this: with Amount, a price of 10 and an entry of 2 gives
                // 12; with Percent, a price of 10 and an entry of 5 gives 10 × 105 / 100 = 10.5.
                // No Change leaves the grid price as it is.
                if (this.radAmt.Checked) this.nPrice += JALRABEXConvert.ToDecimal(this.txtAmt.Text);
                else if (this.radPct.Checked) this.nPrice *= (100 + JALRABEXConvert.ToDecimal(this.txtPercent.Text)) / 100;
                this.nPrice = JALRABEXMath.Round(this.nPrice, 6);

                this.sCurrency = drw.Cells["PriceCurrency"].Value.ToString();
                // The PriceExchange column is hidden in the grid but still bound, so its value can
                // be read from the cell.
                this.nExch = JALRABEXConvert.ToDecimal(drw.Cells["PriceExchange"].Value);
                this.nCost = JALRABEXConvert.ToDecimal(drw.Cells["PriceCost"].Value);
            }            
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refreshGrid();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example it's
        /// becomes it''s. A null value is returned as is.
        /// </summary>
        private static string sqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        private void refreshGrid()
        {
            string sBP = JALRABEXCombobox.GetSelectedValueString(this.cboBP);
            string sDocu = JALRABEXCombobox.GetSelectedValueString(this.cboDocu);
            string sCurrency = JALRABEXCombobox.GetSelectedValueString(this.cboCurrency);
            
            // For Debit Note,Credit Note,Supplier Debit Note and Supplier Credit Note
            // both apply to jalrabexCD table but have different criteria
            string sCDCode = sDocu;
            // The four note types share the jalrabexCD tables, so the table and column names are
            // built from "CD" and the type is told apart by the flags below. For "IV" the names
            // become jalrabexIV, jalrabexIVDtl, sIVNum, dtIVDate and nIVExchange.
            if (sDocu == "DN" || sDocu == "CN" || sDocu == "SD" || sDocu == "SC") sCDCode = "CD";

            string sSQL = "SELECT jalrabex" + sCDCode + ".sCompanyCode AS sCompany, jalrabex" + sCDCode + ".sBPCode AS sBP, jalrabexBP.sBPName AS sName, jalrabex" + sCDCode + ".s" + sCDCode + "Num AS sDocu, ";
            sSQL += "jalrabex" + sCDCode + ".dt" + sCDCode + "Date AS dtDate, jalrabex" + sCDCode + ".sCurrencyCode AS sCurrency, jalrabex" + sCDCode + ".n" + sCDCode + "Exchange AS nExchange, ";
            sSQL += "jalrabex" + sCDCode + "Dtl.sItemCode AS sItem, jalrabex" + sCDCode + "Dtl.n" + sCDCode + "DtlPrice AS nPrice ";
            // Unit cost is the detail line cost divided by its quantity, for example 50 / 4 =
            // 12.5, and 0 when the quantity is zero. Only IV, DN and CN read a cost this way;
            // every other type reports 0.
            if (sDocu == "IV" || sDocu == "DN" || sDocu == "CN")sSQL += ", CASE WHEN jalrabex" + sCDCode + "Dtl.n" + sCDCode + "DtlQty = 0 THEN 0 ELSE jalrabex" + sCDCode + "Dtl.n" + sCDCode + "DtlCost/jalrabex" + sCDCode + "Dtl.n" + sCDCode + "DtlQty END AS nCost ";
            else sSQL += ", 0 AS nCost ";
            sSQL += "FROM jalrabex" + sCDCode + " ";
            sSQL += "LEFT OUTER JOIN jalrabex" + sCDCode + "Dtl ON jalrabex" + sCDCode + ".sCompanyCode = jalrabex" + sCDCode + "Dtl.sCompanyCode AND jalrabex" + sCDCode + ".s" + sCDCode + "Num = jalrabex" + sCDCode + "Dtl.s" + sCDCode + "Num ";
            sSQL += "LEFT OUTER JOIN jalrabexBP ON jalrabex" + sCDCode + ".sBPCode = jalrabexBP.sBPCode ";
            // This filter drops headers for which the left join found no detail line, so only
            // actual item lines remain.
            sSQL += "WHERE jalrabex" + sCDCode + "Dtl.sItemCode IS NOT NULL ";

            // For Debit Note and Credit Note, need to specify extra clause
            // because both based on same table jalrabexCD
            if (sDocu == "DN") sSQL += "AND jalrabexCD.isCDCustomer = 1 AND jalrabexCD.isCDDebit = 1 ";
            else if (sDocu == "CN") sSQL += "AND jalrabexCD.isCDCustomer = 1 AND jalrabexCD.isCDDebit = 0 ";
            else if (sDocu == "SD") sSQL += "AND jalrabexCD.isCDCustomer = 0 AND jalrabexCD.isCDDebit = 1 ";
            else if (sDocu == "SC") sSQL += "AND jalrabexCD.isCDCustomer = 0 AND jalrabexCD.isCDDebit = 0 ";

            DataSet ds = JALRABEXUtility.createDataSet(new string[] { "BP", "Docu", "Date", "Price", "Currency", "Exchange", "Cost" });
            // Company, item, partner and currency filters are applied to the aliased columns of
            // the wrapped query. An empty partner or currency adds no condition. Results are
            // ordered newest document first.
            string sQuery = "SELECT * FROM (" + sSQL + ") a ";
            sQuery += "WHERE sCompany = '" + sqlText(CurrentAccess.sCompanyCode) + "' ";
            sQuery += "AND sItem = '" + sqlText(this.sItem) + "' ";
            if(sBP!="") sQuery += "AND sBP = '" + sqlText(sBP) + "' ";
            if(sCurrency!="") sQuery += "AND sCurrency = '" + sqlText(sCurrency) + "' ";
            sQuery += "ORDER BY dtDate DESC ";
            
            DataSet dsTemp = JALRABEXUtility.getDataSet(sQuery, false);
            
            // Rows are copied into the display set so the date becomes a yyyy-MM-dd string and the
            // cost is rounded to the decimal place count returned for the company currency.
            foreach (DataRow dr in dsTemp.Tables[0].Rows)
            {
                DataRow drw = ds.Tables[0].Rows.Add();
                drw["BP"] = dr["sName"];
                drw["Docu"] = dr["sDocu"];
                drw["Date"] = JALRABEXConvert.ToDateTime(dr["dtDate"]).ToString("yyyy-MM-dd");
                drw["Price"] = JALRABEXConvert.ToDecimal(dr["nPrice"]);
                drw["Currency"] = dr["sCurrency"];
                drw["Exchange"] = JALRABEXConvert.ToDecimal(dr["nExchange"]);
                drw["Cost"] = JALRABEXMath.Round(JALRABEXConvert.ToDecimal(dr["nCost"]),JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency));
            }

            // If AutoGenerateColumns were left on, the grid would add its own columns for the
            // DataSet fields beside the designer columns.
            this.grdPrice.AutoGenerateColumns = false;
            this.grdPrice.DataSource = ds;
            this.grdPrice.DataMember = ds.Tables[0].TableName;
            this.grdPrice.Columns["PriceBP"].DataPropertyName = "BP";
            this.grdPrice.Columns["PriceDocu"].DataPropertyName = "Docu";
            this.grdPrice.Columns["PriceDate"].DataPropertyName = "Date";
            this.grdPrice.Columns["PriceAmt"].DataPropertyName = "Price";
            this.grdPrice.Columns["PriceCurrency"].DataPropertyName = "Currency";
            this.grdPrice.Columns["PriceExchange"].DataPropertyName = "Exchange";
            this.grdPrice.Columns["PriceCost"].DataPropertyName = "Cost";
            // Visibility follows sType from the constructor, not the current cboDocu choice.
            if (this.sType == "CN") this.grdPrice.Columns["PriceCost"].Visible = true;
            else this.grdPrice.Columns["PriceCost"].Visible = false;
        }

    }
}
