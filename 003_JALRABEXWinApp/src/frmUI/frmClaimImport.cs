/*
 * Fetches petty cash claims from an external claim service for the chosen From/To range, shows
 * them in a grid, and turns the ticked rows into petty cash vouchers. The load handler fills the
 * grid's combo columns and, for a company that is not GST registered, removes the amount, GST and
 * tax columns, so every later read of those columns sits behind the same
 * CurrentAccess.isCompanyGstRegistered check. The Load button fetches claims using a token stored
 * in the database, adds one row per claim, preselects currency, account, mode and tax, then
 * unticks rows that fail checks. Import stays disabled until a load adds rows; it then groups the
 * ticked rows into vouchers and inserts them only after grouping has finished.
 */
using System;
using System.Collections.Generic;
using System.Data;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace JALRABEX.WinApp.frmUI
{
    public partial class frmClaimImport : ccForm
    {
        private string sType = "";
        private string sFilename = "";

        /// <summary>
        /// Interface database name, read once when the form is constructed.
        /// </summary>
        private string sDBInterface = JALRABEXDataBaseConnection.getInterfaceDataBaseName();
        private String sDefaultPath = "C:";

        public frmClaimImport()
        {
            InitializeComponent();
        }

        #region Form

        /// <summary>
        /// Sets all three pickers to today and keeps Import disabled until btnLoad adds rows. The
        /// combo columns are filled before the GST-only columns are removed, so the tax list is
        /// loaded even when its column is later dropped.
        /// </summary>
        private void frmPayrollImport_Load(object sender, EventArgs e)
        {
            // Paired with FormClosing, which passes this form's name back to the same menu call.
            CurrentApp.fMenu.MenuTextStatus("");

            dtpFrom.Value = DateTime.Now;
            dtpTo.Value = DateTime.Now;
            dtpImport.Value = DateTime.Now;

            btnImport.Enabled = false;

            grdImport.InitialiseGrid(this.Name);
            JALRABEXLoadCombo.loadCboCurrency((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdImport.Columns["cCurrencySelect"]);
            JALRABEXLoadCombo.loadCboChart((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdImport.Columns["cAccountSelect"], "");
            JALRABEXLoadCombo.loadCboMode((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdImport.Columns["cModeSelect"], "C");
            JALRABEXLoadCombo.loadCboTax((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdImport.Columns["cTaxSelect"], "I");

            // After these removals, any lookup of cTaxSelect, cAmount or cGst by name fails. This
            // is why btnLoad, btnImport, ClaimSelection and ClaimValidation check the GST flag
            // before touching those cells.
            if (CurrentAccess.isCompanyGstRegistered == false)
            {
                grdImport.Columns.Remove(grdImport.Columns["cTaxSelect"]);
                grdImport.Columns.Remove(grdImport.Columns["cAmount"]);
                grdImport.Columns.Remove(grdImport.Columns["cGst"]);
            }
        }

        /// <summary>
        /// Restores the menu status text that the Load handler cleared.
        /// </summary>
        private void frmPayrollImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            CurrentApp.fMenu.MenuTextStatus(this.Name);
        }

        #endregion Form

        #region Button

        /// <summary>
        /// Reads the service token from the first row of jalrabexClaimImportSetting in the current
        /// schema. A missing table, an empty table or a missing sInfo column all leave the token
        /// empty and stop the load.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            //Claim Import Setting
            string token = "";

            //check if jalrabexClaimImportSetting table is present
            string sqlC = "SELECT * FROM sys.tables where name = 'jalrabexClaimImportSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            // SCHEMA_ID() with no argument is the caller's default schema, so a settings table in
            // another schema is not found and the token stays empty.
            DataTable dtC = JALRABEXUtility.getDataTable(sqlC, false);

            if (dtC.Rows.Count == 0)
            {
                //Not available
            }
            else
            {
                sqlC = "SELECT * FROM [jalrabexClaimImportSetting]";
                dtC = JALRABEXUtility.getDataTable(sqlC, false);

                if (dtC.Rows.Count == 0)
                {
                    //No Data
                }
                else
                {
                    try
                    {
                        // A DBNull sInfo becomes "" through ToString, which leads to the same "not
                        // setted" message as a missing table. A missing column throws here and is
                        // swallowed by the catch.
                        string token1 = dtC.Rows[0]["sInfo"].ToString();
                        token = token1;
                    }
                    catch
                    {
                        //Token not setted
                    }
                }
            }

            //Message
            if (token == "")
            {
                JALRABEXMessageBox.Show("Import Setting not setted.", "Claim Import");
                return;
            }

            // The wait cursor is set only after the token check, so the early return above leaves
            // the cursor unchanged.
            this.Cursor = Cursors.WaitCursor;

            // Old rows are cleared and Import disabled before the fetch, so rows from an earlier
            // range cannot be imported alongside the new ones.
            btnImport.Enabled = false;
            grdImport.Rows.Clear();

            // Only the date part of each picker is sent, as yyyy-MM-dd; the time of day is
            // dropped.
            NorsaVexClaim claims = JALRABEX.Utility.JALRABEXClaim.GetClaimData(token, dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"));

            // An exception on any claim stops the loop and is shown as a message. Rows added
            // before it stay in the grid and are counted below.
            try
            {
                foreach (NorsaVexClaimData claimdata in claims.data)
                {
                    int i = grdImport.Rows.Add();
                    DataGridViewRow drC = grdImport.Rows[i];

                    // Every row starts ticked; the currency check and ClaimValidation below may
                    // untick it.
                    drC.Cells["cImport"].Value = true;
                    drC.Cells["cId"].Value = claimdata.claim_id;
                    drC.Cells["cDocument"].Value = claimdata.document_number;
                    drC.Cells["cDate"].Value = claimdata.document_date;
                    drC.Cells["cVendor"].Value = claimdata.vendor;
                    drC.Cells["cUen"].Value = claimdata.vendor_uen;
                    drC.Cells["cCurrency"].Value = claimdata.currency;
                    drC.Cells["cName"].Value = claimdata.name;
                    drC.Cells["cCategory"].Value = claimdata.category;
                    drC.Cells["cAccount"].Value = claimdata.mapping_coa;
                    drC.Cells["cDescription"].Value = claimdata.description;
                    // The amount and GST cells exist only for GST-registered companies; otherwise
                    // only the total is filled.
                    if (CurrentAccess.isCompanyGstRegistered)
                    {
                        drC.Cells["cAmount"].Value = claimdata.sub_total;
                        drC.Cells["cGst"].Value = claimdata.gst_amount;
                    }
                    drC.Cells["cTotal"].Value = claimdata.total_amount;
                    drC.Cells["cCreditCard"].Value = claimdata.is_company_card;

                    //If currency is not set up, do not import it
                    DataView dvC = new DataView(CurrentAccess.buffer.bfCurrency.Data);
                    // Single quotes are doubled for the DataView filter, so a code such as O'X is
                    // matched as 'O''X'. A null currency becomes "" through the + "" and is
                    // matched against an empty code.
                    dvC.RowFilter = "sCurrencyCode = '" + (claimdata.currency + "").Replace("'", "''") + "'";
                    if (dvC.Count == 0) drC.Cells["CImport"].Value = false;

                    //Validation
                    ClaimSelection(drC);
                    // ClaimSelection fills the combo cells from the values set above, so it needs
                    // those cells filled first. ClaimValidation can untick the row and also make
                    // cImport read-only, which keeps the user from ticking it again.
                    ClaimValidation(drC);
                }
            }
            catch (Exception ex)
            {
                JALRABEXMessageBox.Show(ex.Message);
            }

            // The count covers every loaded row, including those unticked or locked by validation.
            lblRecord.Text = "Records: " + grdImport.Rows.Count.ToString();

            // Import is enabled whenever at least one row loaded, even if every row is unticked.
            // In that case the import builds no voucher and inserts nothing.
            if (grdImport.Rows.Count == 0)
                btnImport.Enabled = false;
            else
                btnImport.Enabled = true;


            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Walks the grid once and groups ticked rows into vouchers keyed by name, selected
        /// currency and selected mode; each row becomes one detail line. Example: rows (X, currency
        /// A, mode M), (X, A, M), (X, B, M) give two vouchers, the first with two lines and the
        /// second with one. All vouchers are inserted after the loop using the company's first PC
        /// numbering name.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Paired with releaseDataBaseToken below. The try block ends in a catch that turns any
            // exception into the result text, so control reaches the release after any failure
            // inside the try.
            JALRABEXDataBaseToken.getDataBaseToken();

            String sResult = "";
            List<PCBL> lsPC = new List<PCBL>();

            // Set for the whole grouping and insert pass, and cleared before the token is
            // released.
            CurrentAccess.isConnectionRunning = true;

            string sName = "";
            string sCurrencyCode = "";
            string sPCMode = "";
            // One timestamp is shared by every voucher and detail line, so all records from this
            // run carry the same insert and update times.
            string dtNow = JALRABEXDate.NowFormatted();

            try
            {
                foreach (DataGridViewRow dr in grdImport.Rows)
                {
                    // Reset for each row; it records whether the row joined a voucher that already
                    // exists in lsPC.
                    bool isExist = false;

                    // Unticked rows and rows with an empty check cell are skipped entirely.
                    if (JALRABEXConvert.ToBoolean(dr.Cells["cImport"].Value) == true)
                    {
                        // A null cell here throws. The throw is caught below and ends the whole
                        // import before any tranInsert runs, because inserts happen only after
                        // this loop.
                        sName = dr.Cells["cName"].Value.ToString();
                        // Grouping uses the user's combo selections, not the currency text that
                        // came with the claim.
                        sCurrencyCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cCurrencySelect"]);
                        sPCMode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cModeSelect"]);

                        //Check existing voucher
                        foreach (PCBL lsPCbl in lsPC)
                        {
                            // The string comparisons are case-sensitive. A new voucher is created
                            // only when none matches, so at most one voucher in lsPC can match a
                            // given key.
                            if (lsPCbl.sPCName == sName && lsPCbl.sCurrencyCode == sCurrencyCode && lsPCbl.sPCMode == sPCMode)
                            {
                                isExist = true;

                                PCBL.DtlBO PCDtl;
                                PCDtl = new PCBL.DtlBO();

                                PCDtl.sChartCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cAccountSelect"]);
                                PCDtl.dtPCDtlDate = dr.Cells["cDate"].Value.ToString();
                                PCDtl.sPCDtlInvoice = dr.Cells["cDocument"].Value.ToString();
                                PCDtl.sPCDtlPermit = "";
                                PCDtl.sPCDtlDescription = dr.Cells["cDescription"].Value.ToString();
                                PCDtl.sJobCode = "";

                                if (CurrentAccess.isCompanyGstRegistered)
                                    PCDtl.sTaxCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cTaxSelect"]);

                                // When not GST registered, the whole total is taken as the amount
                                // and GST is 0, so TAmt equals TTotal.
                                if (CurrentAccess.isCompanyGstRegistered)
                                {
                                    PCDtl.nPCDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["cAmount"].Value);
                                    PCDtl.nPCDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["cGst"].Value);
                                }
                                else
                                {
                                    PCDtl.nPCDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["cTotal"].Value);
                                    PCDtl.nPCDtlTGst = 0;
                                }
                                PCDtl.nPCDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["cTotal"].Value);

                                PCDtl.sClaimId = dr.Cells["cId"].Value.ToString();

                                //Amount in Account Currency
                                if (lsPCbl.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                                {
                                    PCDtl.nPCDtlAAmt = PCDtl.nPCDtlTAmt;
                                    PCDtl.nPCDtlAGst = PCDtl.nPCDtlTGst;
                                    PCDtl.nPCDtlATotal = PCDtl.nPCDtlTTotal;
                                }
                                else
                                {
                                    PCDtl.nPCDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(lsPCbl.sCurrencyCode, JALRABEXConvert.ToDateTime(lsPCbl.dtPCDate), lsPCbl.nPCExchange, PCDtl.nPCDtlTAmt);
                                    PCDtl.nPCDtlAGst = JALRABEXUtility.convertAmountToAccountCurrency(lsPCbl.sCurrencyCode, JALRABEXConvert.ToDateTime(lsPCbl.dtPCDate), lsPCbl.nPCExchange, PCDtl.nPCDtlTGst);
                                    // The converted total is the sum of the converted parts rather
                                    // than a separate conversion of the total, so AAmt + AGst
                                    // always equals ATotal.
                                    PCDtl.nPCDtlATotal = PCDtl.nPCDtlAAmt + PCDtl.nPCDtlAGst;
                                }

                                //Amount in GST Currency
                                if (lsPCbl.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                                {
                                    PCDtl.nPCDtlLAmt = PCDtl.nPCDtlTAmt;
                                    PCDtl.nPCDtlLGst = PCDtl.nPCDtlTGst;
                                    PCDtl.nPCDtlLTotal = PCDtl.nPCDtlTTotal;
                                }
                                else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                                {
                                    PCDtl.nPCDtlLAmt = PCDtl.nPCDtlAAmt;
                                    PCDtl.nPCDtlLGst = PCDtl.nPCDtlAGst;
                                    PCDtl.nPCDtlLTotal = PCDtl.nPCDtlATotal;
                                }
                                else
                                {
                                    PCDtl.nPCDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(lsPCbl.dtPCDate), lsPCbl.nPCExchange, PCDtl.nPCDtlAAmt);
                                    PCDtl.nPCDtlLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(lsPCbl.dtPCDate), lsPCbl.nPCExchange, PCDtl.nPCDtlAGst);
                                    PCDtl.nPCDtlLTotal = PCDtl.nPCDtlLAmt + PCDtl.nPCDtlLGst;
                                }

                                string vendor = dr.Cells["cVendor"].Value.ToString();
                                // Only the first 50 characters are kept; a 60-character vendor
                                // name loses its last 10.
                                if (vendor.Length > 50)
                                    vendor = vendor.Substring(0, 50);
                                PCDtl.sPCDtlCompany = vendor;
                                PCDtl.sPCDtlUEN = dr.Cells["cUen"].Value.ToString();
                                PCDtl.sClaimId = dr.Cells["cId"].Value.ToString();

                                PCDtl.dtInsert_dt = dtNow;
                                PCDtl.sInsert_id = CurrentAccess.sUserId;
                                PCDtl.dtLastUpdate_dt = dtNow;
                                PCDtl.sLastUpdate_id = CurrentAccess.sUserId;

                                //Details
                                lsPCbl.DtlList.Add(PCDtl);
                            }
                        }

                        //If not existing, create new voucher
                        if (isExist == false)
                        {
                            // Reached only when no voucher in lsPC matched this row's name,
                            // currency and mode.
                            PCBL pCBL = new PCBL(CurrentAccess.cnPublic);

                            pCBL.sCompanyCode = CurrentAccess.sCompanyCode;

                            // The voucher date comes from the Voucher Date picker, while each
                            // detail line keeps the claim's own document date string.
                            pCBL.dtPCDate = dtpImport.Value.ToString("yyyy-MM-dd"); ;
                            pCBL.sPCName = dr.Cells["cName"].Value.ToString();
                            pCBL.sPCUEN = "";
                            pCBL.sPCNum = "";
                            pCBL.sPCRef = "";
                            pCBL.sPCMode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cModeSelect"]);
                            pCBL.sCurrencyCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cCurrencySelect"]);

                            // The rate is looked up once per voucher, for its currency on the
                            // voucher date. Later rows that join this voucher reuse it through
                            // nPCExchange.
                            pCBL.nPCExchange = JALRABEXUtility.getExchangeRate(pCBL.sCurrencyCode, JALRABEXConvert.ToDateTime(pCBL.dtPCDate));
                            pCBL.sPCRemark = "";
                            pCBL.isPCVoid = false;
                            pCBL.sDocuTitle = "";
                            pCBL.sDocuRef1 = "";
                            pCBL.sDocuRef2 = "";
                            pCBL.sDocuRef3 = "";
                            pCBL.sDocuRef4 = "";
                            pCBL.sDocuRef5 = "";
                            pCBL.sPCComment = "";
                            pCBL.isPrintLH = true;
                            pCBL.sPeppolData = "";

                            PCBL.DtlBO PCDtl;
                            PCDtl = new PCBL.DtlBO();

                            // This detail line is built the same way as for an existing voucher
                            // above, but with the new voucher's currency, date and rate.
                            PCDtl.sChartCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cAccountSelect"]);
                            PCDtl.dtPCDtlDate = dr.Cells["cDate"].Value.ToString();
                            PCDtl.sPCDtlInvoice = dr.Cells["cDocument"].Value.ToString();
                            PCDtl.sPCDtlPermit = "";
                            PCDtl.sPCDtlDescription = dr.Cells["cDescription"].Value.ToString();
                            PCDtl.sJobCode = "";
                            if (CurrentAccess.isCompanyGstRegistered)
                                PCDtl.sTaxCode = JALRABEXCombobox.GetSelectedValueString((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dr.Cells["cTaxSelect"]);
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                PCDtl.nPCDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["cAmount"].Value);
                                PCDtl.nPCDtlTGst = JALRABEXConvert.ToDecimal(dr.Cells["cGst"].Value);
                            }
                            else
                            {
                                PCDtl.nPCDtlTAmt = JALRABEXConvert.ToDecimal(dr.Cells["cTotal"].Value);
                                PCDtl.nPCDtlTGst = 0;
                            }
                            PCDtl.nPCDtlTTotal = JALRABEXConvert.ToDecimal(dr.Cells["cTotal"].Value);

                            PCDtl.sClaimId = dr.Cells["cId"].Value.ToString();

                            //Amount in Account Currency
                            if (pCBL.sCurrencyCode == CurrentAccess.sCompanyCurrency)
                            {
                                PCDtl.nPCDtlAAmt = PCDtl.nPCDtlTAmt;
                                PCDtl.nPCDtlAGst = PCDtl.nPCDtlTGst;
                                PCDtl.nPCDtlATotal = PCDtl.nPCDtlTTotal;
                            }
                            else
                            {
                                PCDtl.nPCDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(pCBL.sCurrencyCode, JALRABEXConvert.ToDateTime(pCBL.dtPCDate), pCBL.nPCExchange, PCDtl.nPCDtlTAmt);
                                PCDtl.nPCDtlAGst = JALRABEXUtility.convertAmountToAccountCurrency(pCBL.sCurrencyCode, JALRABEXConvert.ToDateTime(pCBL.dtPCDate), pCBL.nPCExchange, PCDtl.nPCDtlTGst);
                                PCDtl.nPCDtlATotal = PCDtl.nPCDtlAAmt + PCDtl.nPCDtlAGst;
                            }

                            //Amount in GST Currency
                            if (pCBL.sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                            {
                                PCDtl.nPCDtlLAmt = PCDtl.nPCDtlTAmt;
                                PCDtl.nPCDtlLGst = PCDtl.nPCDtlTGst;
                                PCDtl.nPCDtlLTotal = PCDtl.nPCDtlTTotal;
                            }
                            else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                            {
                                PCDtl.nPCDtlLAmt = PCDtl.nPCDtlAAmt;
                                PCDtl.nPCDtlLGst = PCDtl.nPCDtlAGst;
                                PCDtl.nPCDtlLTotal = PCDtl.nPCDtlATotal;
                            }
                            else
                            {
                                PCDtl.nPCDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(pCBL.dtPCDate), pCBL.nPCExchange, PCDtl.nPCDtlAAmt);
                                PCDtl.nPCDtlLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(pCBL.dtPCDate), pCBL.nPCExchange, PCDtl.nPCDtlAGst);
                                PCDtl.nPCDtlLTotal = PCDtl.nPCDtlLAmt + PCDtl.nPCDtlLGst;
                            }

                            string vendor = dr.Cells["cVendor"].Value.ToString();
                            if (vendor.Length > 50)
                                vendor = vendor.Substring(0, 50);
                            PCDtl.sPCDtlCompany = vendor;
                            PCDtl.sPCDtlUEN = dr.Cells["cUen"].Value.ToString();
                            PCDtl.sClaimId = dr.Cells["cId"].Value.ToString();

                            PCDtl.dtInsert_dt = dtNow;
                            PCDtl.sInsert_id = CurrentAccess.sUserId;
                            PCDtl.dtLastUpdate_dt = dtNow;
                            PCDtl.sLastUpdate_id = CurrentAccess.sUserId;

                            pCBL.DtlList.Add(PCDtl);

                            pCBL.dtInsert_dt = dtNow;
                            pCBL.sInsert_id = CurrentAccess.sUserId;
                            pCBL.dtLastUpdate_dt = dtNow;
                            pCBL.sLastUpdate_id = CurrentAccess.sUserId;

                            // Later rows with the same name, currency and mode find this voucher
                            // in the matching loop above.
                            lsPC.Add(pCBL);
                        }
                    }
                    else
                    {
                        //Not Selected
                    }
                }

                //Document Number
                string sqlDocNo = "SELECT * FROM jalrabexDocuNum WHERE sCompanyCode = '" + (CurrentAccess.sCompanyCode + "").Replace("'", "''") + "' AND sNumType = 'PC' ORDER BY sNumName";
                DataTable dtDocNo = JALRABEXUtility.getDataTable(sqlDocNo, false);

                // If the company has no PC numbering row, Rows[0] throws and no voucher is
                // inserted; the exception message becomes the result text.
                string sNumName = dtDocNo.Rows[0]["sNumName"] + "";

                foreach (PCBL lsPCbl in lsPC)
                {
                    // Vouchers are inserted one after another. An exception stops the later ones,
                    // and vouchers inserted by earlier calls have already gone through.
                    lsPCbl.tranInsert(sNumName);
                }

                // Reported only when every voucher's tranInsert returned without an exception.
                sResult = "Import Completed";
            }
            catch (Exception ex)
            {
                sResult = ex.Message;
            }

            CurrentAccess.isConnectionRunning = false;
            JALRABEXDataBaseToken.releaseDataBaseToken();

            JALRABEXMessageBox.Show(sResult);
        }

        /// <summary>
        /// Takes characters 0–3, 4–5 and 6–7 and joins them with hyphens, so an 8-digit yyyyMMdd
        /// string becomes yyyy-MM-dd. A string shorter than 8 characters throws.
        /// </summary>
        private string convertStringToDate(string sDate)
        {
            return sDate.Substring(0, 4) + "-" + sDate.Substring(4, 2) + "-" + sDate.Substring(6, 2);
        }

        #endregion Button

        /// <summary>
        /// Opened as a modal dialog. btnLoad reads the token again on every click, so a setting
        /// saved in the dialog applies to the next load.
        /// </summary>
        private void lblSetting_Click(object sender, EventArgs e)
        {
            frmClaimImportSetting frmClaimImportSetting = new frmClaimImportSetting();
            frmClaimImportSetting.ShowDialog();
        }

        /// <summary>
        /// Makes the same two checks as btnLoad: a table in the default schema, then at least one
        /// row. It does not look at sInfo, so it can return true while btnLoad still finds no
        /// token.
        /// </summary>
        private bool hasSetting()
        {
            //check if jalrabexClaimImportSetting table is present
            string sqlC = "SELECT * FROM sys.tables where name = 'jalrabexClaimImportSetting' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dtC = JALRABEXUtility.getDataTable(sqlC, false);

            if (dtC.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                sqlC = "SELECT * FROM [jalrabexClaimImportSetting]";
                dtC = JALRABEXUtility.getDataTable(sqlC, false);

                if (dtC.Rows.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Runs one query per loaded row. A failed check colours the offending cell red, sets the
        /// tooltip that lblErr points the user to, and unticks and locks cImport.
        /// </summary>
        private void ClaimValidation(DataGridViewRow dgvr)
        {
            //if "Claim Id" has already used, red fill "Claim Id"
            bool ClaimIdErr = false;
            string Id = dgvr.Cells["cId"].Value.ToString();
            string sql = "SELECT * FROm jalrabexPCDtl WHERE sClaimId = '" + Id.Replace("'", "''") + "'";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);
            // Any detail line already carrying this claim id counts as imported, whatever voucher
            // it belongs to.
            if (dt.Rows.Count > 0) ClaimIdErr = true;

            if (ClaimIdErr)
            {
                dgvr.Cells["cId"].Style.BackColor = System.Drawing.Color.Red;
                dgvr.Cells["cId"].ToolTipText = "Claim Id has already been imported";
                dgvr.Cells["cImport"].Value = false;
                dgvr.Cells["cImport"].ReadOnly = true;
            }

            //if "Total Amount" not matching with Subtotal + GST, red fill "Total Amount"
            if (CurrentAccess.isCompanyGstRegistered)
            {
                decimal SubTotal = JALRABEXConvert.ToDecimal(dgvr.Cells["cAmount"].Value);
                decimal GST = JALRABEXConvert.ToDecimal(dgvr.Cells["cGst"].Value);
                decimal Total = JALRABEXConvert.ToDecimal(dgvr.Cells["cTotal"].Value);

                // The decimal comparison is exact: 100 + 9 against a total of 109 passes, but
                // against 108.99 it fails.
                if (SubTotal + GST != Total)
                {
                    dgvr.Cells["cTotal"].Style.BackColor = System.Drawing.Color.Red;
                    dgvr.Cells["cTotal"].ToolTipText = "Total amount does not match Subtotal + GST";
                    dgvr.Cells["cImport"].Value = false;
                    dgvr.Cells["cImport"].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Preselects the row's combo cells: currency and account from the claim's own values, mode
        /// from the system default row, and tax by whether the claim has GST.
        /// </summary>
        private void ClaimSelection(DataGridViewRow dgvr)
        {
            //Currency
            JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn diCurSelect = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdImport.Columns["cCurrencySelect"];
            String diCur = dgvr.Cells["cCurrency"].Value.ToString();
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["cCurrencySelect"], diCur);

            //Chart
            JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn diACSelect = (JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxColumn)grdImport.Columns["cAccountSelect"];
            String diAC = dgvr.Cells["cAccount"].Value.ToString();
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["cAccountSelect"], diAC);

            //Mode
            DataRow drModel = CurrentAccess.drSystemDefault;
            // A DBNull sPCMode becomes "" through the + "".
            String si = drModel["sPCMode"] + "";
            JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["cModeSelect"], si);

            //Tax
            if (CurrentAccess.isCompanyGstRegistered)
            {
                decimal iGST = JALRABEXConvert.ToDecimal(dgvr.Cells["cGst"].Value);
                // Any nonzero GST, including a negative one, selects TX9; exactly 0 selects ZP.
                // For example, GST 4.50 gives TX9 and GST 0.00 gives ZP.
                if (iGST != 0)
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["cTaxSelect"], "TX9");
                else
                    JALRABEXCombobox.SetSelectedValue((JALRABEX.Utility.DataGridViewCustomColumn.ccComboBoxCell)dgvr.Cells["cTaxSelect"], "ZP");
            }
        }

        private void ClaimSelectionSave()
        {
            //check if jalrabexClaimSelect table is present, if not create it
            string sql = "SELECT * FROM sys.tables where name = 'jalrabexClaimSelect' AND schema_id IN (SELECT SCHEMA_ID())";
            DataTable dt = JALRABEXUtility.getDataTable(sql, false);

            if (dt.Rows.Count == 0)
            {
                sql = "CREATE TABLE [jalrabexClaimSelect] (";
                sql = sql + System.Environment.NewLine + "[iClaim_Id] [int] NOT NULL, ";
                sql = sql + System.Environment.NewLine + "[sClaimType] [nvarchar](50) NOT NULL, ";
                sql = sql + System.Environment.NewLine + "[sClaimCondition] [nvarchar](1000) NOT NULL, ";
                sql = sql + System.Environment.NewLine + "[sClaimValue] [nvarchar](100) NOT NULL, ";
                sql = sql + System.Environment.NewLine + "CONSTRAINT [PK_jalrabexClaimSelect] PRIMARY KEY CLUSTERED ([iClaim_Id] ASC))";
                JALRABEXUtility.executeSqlQuery(sql);

                sql = "INSERT INTO [jalrabexRecurCredit] VALUES (1, 'Email', 100)";
                JALRABEXUtility.executeSqlQuery(sql);
            }

            int iId = 0;

            sql = "SELECT MAX(iClaim_Id) FROM jalrabexClaimSelect";
            dt = JALRABEXUtility.getDataTable(sql, false);

            foreach (DataGridViewRow dr in grdImport.Rows)
            {
            }
        }
    }
}
