/*
 * Lets the user pick one XML file and imports each ocacsi element in it as a separate SIBL record
 * with detail lines, then reports the outcome in a message box. The file must contain exactly one
 * ociac10 element and at least one ocacsi element, or nothing is imported. Each invoice is parsed
 * inside its own try block, so a bad invoice adds an entry to an error log and the loop moves on
 * to the next one. Header values are read first because the dates, business partner, currency and
 * pay term feed the defaults and amount calculations of the detail lines. A failure outside the
 * per-invoice block, such as a file that cannot be parsed, is reported as an invalid XML format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System.Xml;

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        #region Form Events
        /// <summary>
        /// Returns without touching data when the dialog is cancelled. Otherwise it reports results
        /// only through message boxes and gives the caller no count or status.
        /// </summary>
        private void ImportSI()
        {
            // Holds one "invoice number: reason" entry per invoice that was skipped or failed. Its
            // count at the end decides which summary message is shown.
            List<string> errLog = new List<string>();
            // Taken once before the loop, so every invoice in the file gets the same insert and
            // last-update timestamp.
            string now = JALRABEXDate.NowFormatted();

            // Stays empty unless the dialog returns OK, which is how a cancelled dialog is
            // detected below.
            string importFilePath = "";
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "SELECT XML File";
                openFileDialog.Filter = "XML File|*.xml";
                openFileDialog.Multiselect = false;

                DialogResult dr = openFileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                    importFilePath = openFileDialog.FileName;
            }

            // An empty path means the user cancelled or closed the dialog, so the import stops
            // before any file access.
            if (importFilePath == "")
                return;

            try
            {
                XmlDocument doc = new XmlDocument();
                // With the resolver set to null, XmlDocument does not fetch external resources
                // such as DTDs or entities that the file references while loading.
                doc.XmlResolver = null;
                // Parse errors and unreadable files throw here and end up in the outer catch,
                // which reports "Invalid XML Format".
                doc.Load(importFilePath);

                // GetElementsByTagName searches the whole document, not only the top level. This
                // checks that exactly one ociac10 element exists anywhere in the file.
                XmlNodeList root = doc.GetElementsByTagName("ociac10");
                if (root.Count == 0)
                {
                    JALRABEXMessageBox.Show("Missing root tag.", "Import");
                    return;
                }
                else if (root.Count > 1)
                {
                    JALRABEXMessageBox.Show("File contain more than 1 root tag", "Import");
                    return;
                }

                // This is also a whole-document search, so every ocacsi element is treated as an
                // invoice wherever it sits in the file.
                XmlNodeList lstSi = doc.GetElementsByTagName("ocacsi");
                if (lstSi.Count == 0)
                {
                    JALRABEXMessageBox.Show("There is no invoice to import", "Import");
                    return;
                }

                foreach (XmlNode node in lstSi)
                {
                    // Declared outside the inner try so the catch below can prefix its log entry.
                    // It stays empty if the failure happens before the invoice number is read.
                    string currSINum = "";
                    try
                    {
                        string strXml = node.InnerXml;
                        XmlDocument docSi = new XmlDocument();
                        docSi.XmlResolver = null;
                        // The element's inner XML is wrapped in a fresh ocacsi document, so the
                        // tag searches below see only this invoice's head and detail elements and
                        // not those of other invoices in the file.
                        docSi.LoadXml("<ocacsi>" + strXml + "</ocacsi>");

                        // Indexing [0] on an empty node list gives null. An invoice without
                        // ocacsihead therefore fails at the next lookup with a null reference,
                        // which is logged against an empty invoice number.
                        XmlNode hd = docSi.GetElementsByTagName("ocacsihead")[0];
                        XmlNodeList dtl = docSi.GetElementsByTagName("ocacsidtl");

                        // Read raw here only to label error messages; the trimmed, validated value
                        // is assigned to the record further down.
                        currSINum = hd["ssinum"].InnerText;

                        // A new business object is created per invoice on the shared public
                        // connection. Fields are filled in order because later defaults depend on
                        // earlier ones.
                        SIBL si = new SIBL(CurrentAccess.cnPublic);
                        si.sCompanyCode = CurrentAccess.sCompanyCode;

                        //dtSIDate
                        try
                        {
                            // getRecalculateValue receives the tag node and a default value; if
                            // the call throws, for example because the tag is absent, the catch
                            // assigns the same default. Dates are kept as yyyy-MM-dd strings.
                            si.dtSIDate = getRecalculateValue(hd["dtsidate"], JALRABEXDate.Now().ToString("yyyy-MM-dd"));
                        }
                        catch
                        {
                            si.dtSIDate = JALRABEXDate.Now().ToString("yyyy-MM-dd");
                        }

                        //sSINum
                        try
                        {
                            // The XmlNode indexer returns null when the child tag is absent, so
                            // .InnerText throws and the catch rethrows a message that aborts only
                            // this invoice.
                            si.sSINum = hd["ssinum"].InnerText.Trim();
                            if (si.sSINum == "")
                                throw new Exception("Mandatory tag <ssinum> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <ssinum> missing.");
                        }

                        //dtSIDueDate
                        try
                        {
                            // Falls back to the invoice date, so dtSIDate must be assigned before
                            // this step; the post date further down follows the same rule.
                            si.dtSIDueDate = getRecalculateValue(hd["dtsiduedate"], si.dtSIDate);
                        }
                        catch
                        {
                            si.dtSIDueDate = si.dtSIDate;
                        }

                        //sBPCode
                        try
                        {
                            // Must be set before the location, pay term and tax defaults, which
                            // are all looked up from the business partner code.
                            si.sBPCode = hd["sbpcode"].InnerText.Trim();
                            if (si.sBPCode == "")
                                throw new Exception("Mandatory tag <sbpcode> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <sbpcode> missing.");
                        }

                        //sBPLocationCode
                        try
                        {
                            // The default location is computed as an argument, so the lookup runs
                            // even when the file supplies the tag.
                            si.sBPLocationCode = getRecalculateValue(hd["sbplocationcode"], JALRABEXUtility.getBPDefaultLocation(si.sBPCode, false));
                        }
                        catch
                        {
                            si.sBPLocationCode = JALRABEXUtility.getBPDefaultLocation(si.sBPCode, false);
                        }

                        //sbplocationcode2
                        try
                        {
                            // Optional text fields follow this pattern: when a tag is absent, the
                            // empty catch leaves the property unchanged and the invoice still
                            // imports.
                            si.sBPLocationCode2 = hd["sbplocationcode2"].InnerText;
                        }
                        catch { }

                        //sbplocationcode3
                        try
                        {
                            si.sBPLocationCode3 = hd["sbplocationcode3"].InnerText;
                        }
                        catch { }

                        //sbplocationcode4
                        try
                        {
                            si.sBPLocationCode4 = hd["sbplocationcode4"].InnerText;
                        }
                        catch { }

                        //sSIRef
                        try
                        {
                            si.sSIRef = hd["ssiref"].InnerText;
                        }
                        catch { }

                        //sSISubject
                        try
                        {
                            si.sSISubject = hd["ssisubject"].InnerText;
                        }
                        catch { }

                        //sEmployeeCode
                        try
                        {
                            si.sEmployeeCode = hd["semployeecode"].InnerText;
                        }
                        catch { }

                        //sSIRemark
                        try
                        {
                            si.sSIRemark = hd["ssiremark"].InnerText;
                        }
                        catch { }

                        //sSIComment
                        try
                        {
                            si.sSIComment = hd["ssicomment"].InnerText;
                        }
                        catch { }

                        //sCurrencyCode
                        try
                        {
                            // Currency is mandatory because the exchange rate, decimal places and
                            // account-currency conversions below all depend on it.
                            si.sCurrencyCode = hd["scurrencycode"].InnerText.Trim();
                            if (si.sCurrencyCode == "")
                                throw new Exception("Mandatory tag <scurrencycode> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <scurrencycode> missing.");
                        }

                        //nSIExchange
                        try
                        {
                            // The rate is read from a tag named nivexchange. Its default is the
                            // rate for the invoice currency on the invoice date, so currency and
                            // date must already be set.
                            si.nSIExchange = getRecalculateValue(hd["nivexchange"], JALRABEXUtility.getExchangeRate(si.sCurrencyCode, JALRABEXConvert.ToDateTime(si.dtSIDate)));
                        }
                        catch
                        {
                            si.nSIExchange = JALRABEXUtility.getExchangeRate(si.sCurrencyCode, JALRABEXConvert.ToDateTime(si.dtSIDate));
                        }

                        //sSIPayTerm
                        try
                        {
                            // The pay term must be set before sSITerms, whose default is the name
                            // looked up for this pay term.
                            si.sSIPayTerm = getRecalculateValue(hd["ssipayterm"], JALRABEXUtility.getBPTerms(si.sBPCode, "V"));
                        }
                        catch
                        {
                            si.sSIPayTerm = JALRABEXUtility.getBPTerms(si.sBPCode, "V");
                        }

                        //sSITerms
                        try
                        {
                            si.sSITerms = getRecalculateValue(hd["ssiterms"], JALRABEXUtility.getPayTermName(si.sSIPayTerm));
                        }
                        catch
                        {
                            si.sSITerms = JALRABEXUtility.getPayTermName(si.sSIPayTerm);
                        }

                        //isSIInclusive
                        if (CurrentAccess.isCompanyGstRegistered)
                        {
                            // Only GST-registered companies honour the issiinclusive tag. For all
                            // others isSIInclusive is false, which selects the exclusive branch of
                            // the line tax calculation below.
                            try
                            {
                                si.isSIInclusive = JALRABEXConvert.ToBoolean(hd["issiinclusive"].InnerText);
                            }
                            catch
                            {
                                si.isSIInclusive = false;
                            }
                        }
                        else
                            si.isSIInclusive = false;

                        //sDocuTitle
                        try
                        {
                            // The default document title comes from the system default row;
                            // concatenating "" turns a null or DBNull value into a string.
                            si.sDocuTitle = getRecalculateValue(hd["sdocutitle"], CurrentAccess.drSystemDefault["sSIDocuTitle"] + "");
                        }
                        catch
                        {
                            si.sDocuTitle = CurrentAccess.drSystemDefault["sSIDocuTitle"] + "";
                        }

                        //sDocuRef1
                        try
                        {
                            si.sDocuRef1 = hd["sdocuref1"].InnerText;
                        }
                        catch { }

                        //sDocuRef2
                        try
                        {
                            si.sDocuRef2 = hd["sdocuref2"].InnerText;
                        }
                        catch { }

                        //sDocuRef3
                        try
                        {
                            si.sDocuRef3 = hd["sdocuref3"].InnerText;
                        }
                        catch { }

                        //sDocuRef4
                        try
                        {
                            si.sDocuRef4 = hd["sdocuref4"].InnerText;
                        }
                        catch { }

                        //sDocuRef5
                        try
                        {
                            si.sDocuRef5 = hd["sdocuref5"].InnerText;
                        }
                        catch { }


                        //dtPostDate
                        try
                        {
                            // The post date defaults to the invoice date when the tag is missing.
                            si.dtPostDate = getRecalculateValue(hd["dtpostdate"], si.dtSIDate);
                        }
                        catch
                        {
                            si.dtPostDate = si.dtSIDate;
                        }

                        //SET DEFAULT VALUES
                        si.sInsert_id = CurrentAccess.sUserId;
                        // The shared timestamp from before the loop is used for both insert and
                        // last update. Imported invoices start as neither void nor open.
                        si.dtInsert_dt = now;
                        si.sLastUpdate_id = CurrentAccess.sUserId;
                        si.dtLastUpdate_dt = now;
                        si.isSIVoid = false;
                        si.isSIOpen = false;

                        //GET CURRENCY DECIMAL
                        int nAmtDPlaces;
                        int nTaxBaseDPlaces;
                        int nAmtDPlacesBase;
                        // nAmtDPlaces rounds invoice-currency line amounts, nTaxBaseDPlaces rounds
                        // the account-currency total and nAmtDPlacesBase rounds local amounts, as
                        // their uses below show. The base rate computed next is the rate of the
                        // company GST currency on the invoice date, used for the local amounts.
                        getCurrencyDecimal(si.sCurrencyCode, out nAmtDPlaces, out nTaxBaseDPlaces, out nAmtDPlacesBase);

                        //GET BASE CURRENCY
                        decimal baseExchange = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(si.dtSIDate));

                        // Starts the detail list from empty so it holds only lines read from this
                        // invoice.
                        si.DtlList.Clear();
                        foreach (XmlNode dtlNode in dtl)
                        {
                            SIBL.DtlBO det = new SIBL.DtlBO();
                            // Every imported line is flagged as an insert.
                            det.TransType = VALNOLIATransTypeEnum.Insert;

                            //sSIDtlSN
                            try
                            {
                                det.sSIDtlSN = dtlNode["ssidtlsn"].InnerText;
                            }
                            catch { }

                            //sItemCode
                            try
                            {
                                // A blank or missing item code aborts the whole invoice.
                                // tranInsert runs only after all lines are built, so none of this
                                // invoice's lines reach it.
                                det.sItemCode = dtlNode["sitemcode"].InnerText.Trim();
                                if (det.sItemCode == "")
                                    throw new Exception("Mandatory tag <sitemcode> value cannot be blank.");

                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <sitemcode> missing.");
                            }

                            //sSIDtlDescription
                            try
                            {
                                // Description and unit of measure default to the item's own values
                                // when the file omits them.
                                det.sSIDtlDescription = getRecalculateValue(dtlNode["ssidtldescription"], JALRABEXUtility.getItemDescription(det.sItemCode));
                            }
                            catch
                            {
                                det.sSIDtlDescription = JALRABEXUtility.getItemDescription(det.sItemCode);
                            }

                            //nSIDtlQty
                            try
                            {
                                // Quantity and price are required and must not be zero. Any
                                // exception here, including one from ToDecimal, is reported as a
                                // missing tag.
                                det.nSIDtlQty = JALRABEXConvert.ToDecimal(dtlNode["nsidtlqty"].InnerText);
                                if (det.nSIDtlQty == 0)
                                    throw new Exception("Mandatory tag <nsidtlqty> value cannot be 0.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <nsidtlqty> missing.");
                            }

                            //sSIDtlUOM
                            try
                            {
                                det.sSIDtlUOM = getRecalculateValue(dtlNode["ssidtluom"], JALRABEXUtility.getItemUOM(det.sItemCode));
                            }
                            catch
                            {
                                det.sSIDtlUOM = JALRABEXUtility.getItemUOM(det.sItemCode);
                            }

                            //nSIDtlPrice
                            try
                            {
                                det.nSIDtlPrice = JALRABEXConvert.ToDecimal(dtlNode["nsidtlprice"].InnerText);
                                if (det.nSIDtlPrice == 0)
                                    throw new Exception("Mandatory tag <nsidtlprice> value cannot be 0.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <nsidtlprice> missing.");
                            }

                            //nSIDtlAmount
                            det.nSIDtlAmount = JALRABEXUtility.calculatePrice(det.nSIDtlQty, det.nSIDtlPrice, nAmtDPlaces);

                            //sTaxCode
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                // The tax code is assigned only for GST-registered companies;
                                // otherwise sTaxCode is left unchanged.
                                try
                                {
                                    det.sTaxCode = getRecalculateValue(dtlNode["staxcode"], JALRABEXUtility.getBPTax(si.sBPCode, "V"));
                                }
                                catch
                                {
                                    det.sTaxCode = JALRABEXUtility.getBPTax(si.sBPCode, "V");
                                }
                            }



                            //nSIDtlTAmt
                            try
                            {
                                // An absent tag and an explicit 0 end up the same: both leave 0
                                // here, and the branch below recalculates any of the three tax
                                // amounts that is still 0.
                                det.nSIDtlTAmt = getRecalculateValue(dtlNode["nsidtltamt"], 0);
                            }
                            catch
                            {
                                det.nSIDtlTAmt = 0;
                            }


                            //nSIDtlTGst
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                try
                                {
                                    det.nSIDtlTGst = getRecalculateValue(dtlNode["nsidtltgst"], 0);
                                }
                                catch
                                {
                                    det.nSIDtlTGst = 0;
                                }
                            }

                            //nSIDtlTTotal
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                try
                                {
                                    det.nSIDtlTTotal = getRecalculateValue(dtlNode["nsidtlttotal"], 0);
                                }
                                catch
                                {
                                    det.nSIDtlTTotal = 0;
                                }
                            }
                            else
                            {
                                // For a company that is not registered, GST and total are zeroed
                                // whatever the file says. Because isSIInclusive is also false
                                // then, the exclusive branch fills the total from TAmt and a GST
                                // of 0.
                                det.nSIDtlTGst = 0;
                                det.nSIDtlTTotal = 0;
                            }

                            // Inclusive: the line amount is taken as the tax-inclusive total, GST
                            // is derived from that total and the tax code, and the net amount is
                            // then derived from total and GST. Example: with no tax tags in the
                            // file, qty 2 and price 50 give a total equal to the calculatePrice
                            // result, and GST and TAmt follow from it.
                            if (si.isSIInclusive)
                            {
                                if (det.nSIDtlTTotal == 0)
                                    det.nSIDtlTTotal = det.nSIDtlAmount;

                                if (det.nSIDtlTGst == 0 && CurrentAccess.isCompanyGstRegistered)
                                    det.nSIDtlTGst = JALRABEXUtility.calculateTGst(si.isSIInclusive, det.nSIDtlTTotal, det.sTaxCode, nAmtDPlaces);

                                if (det.nSIDtlTAmt == 0)
                                    det.nSIDtlTAmt = JALRABEXUtility.calculateTAmt(det.nSIDtlTTotal, det.nSIDtlTGst, nAmtDPlaces);
                            }
                            else
                            {
                                // Exclusive: the line amount is the net amount, GST is derived
                                // from it and the total from net and GST. Example: if the file
                                // gives only nsidtltgst 7, TAmt becomes the line amount, GST stays
                                // 7 and TTotal is calculated from TAmt and 7.
                                if (det.nSIDtlTAmt == 0)
                                    det.nSIDtlTAmt = det.nSIDtlAmount;

                                if (det.nSIDtlTGst == 0 && CurrentAccess.isCompanyGstRegistered)
                                    det.nSIDtlTGst = JALRABEXUtility.calculateTGst(si.isSIInclusive, det.nSIDtlTAmt, det.sTaxCode, nAmtDPlaces);

                                if (det.nSIDtlTTotal == 0)
                                    det.nSIDtlTTotal = JALRABEXUtility.calculateTotal(det.nSIDtlTAmt, det.nSIDtlTGst, nAmtDPlaces);
                            }

                            //nSIDtlAAmt
                            try
                            {
                                // Account amounts convert the line's net and GST into the account
                                // currency with the invoice exchange rate; the nivdtlaamt and
                                // nivdtlagst tags can override them.
                                det.nSIDtlAAmt = getRecalculateValue(dtlNode["nivdtlaamt"], JALRABEXUtility.convertAmountToAccountCurrency(si.sCurrencyCode, JALRABEXConvert.ToDateTime(si.dtSIDate), si.nSIExchange, det.nSIDtlTAmt));
                            }
                            catch
                            {
                                det.nSIDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(si.sCurrencyCode, JALRABEXConvert.ToDateTime(si.dtSIDate), si.nSIExchange, det.nSIDtlTAmt);
                            }

                            //nSIDtlAGst
                            try
                            {
                                det.nSIDtlAGst = getRecalculateValue(dtlNode["nivdtlagst"], JALRABEXUtility.convertAmountToAccountCurrency(si.sCurrencyCode, JALRABEXConvert.ToDateTime(si.dtSIDate), si.nSIExchange, det.nSIDtlTGst));
                            }
                            catch
                            {
                                det.nSIDtlAGst = JALRABEXUtility.convertAmountToAccountCurrency(si.sCurrencyCode, JALRABEXConvert.ToDateTime(si.dtSIDate), si.nSIExchange, det.nSIDtlTGst);
                            }

                            //nSIDtlATotal
                            det.nSIDtlATotal = JALRABEXUtility.calculateTotal(det.nSIDtlAAmt, det.nSIDtlAGst, nTaxBaseDPlaces);

                            //nSIDtlLAmt
                            try
                            {
                                // The account total above is always recomputed from the two
                                // account amounts, never read from the file. Local amounts convert
                                // the account amounts with the base rate of the company GST
                                // currency, rounded to nAmtDPlacesBase, and their total is
                                // recomputed the same way.
                                det.nSIDtlLAmt = getRecalculateValue(dtlNode["nivdtllamt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(si.dtSIDate), baseExchange, det.nSIDtlAAmt, nAmtDPlacesBase));
                            }
                            catch
                            {
                                det.nSIDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(si.dtSIDate), baseExchange, det.nSIDtlAAmt, nAmtDPlacesBase);
                            }

                            //nSIDtlLGst
                            try
                            {
                                det.nSIDtlLGst = getRecalculateValue(dtlNode["nivdtllgst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(si.dtSIDate), baseExchange, det.nSIDtlAGst, nAmtDPlacesBase));
                            }
                            catch
                            {
                                det.nSIDtlLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(si.dtSIDate), baseExchange, det.nSIDtlAGst, nAmtDPlacesBase);
                            }

                            //nSIDtlLTotal
                            det.nSIDtlLTotal = JALRABEXUtility.calculateTotal(det.nSIDtlLAmt, det.nSIDtlLGst, nAmtDPlacesBase);

                            //sSIDtlRemark
                            try
                            {
                                // Optional per-line text fields; a missing tag leaves the property
                                // unchanged.
                                det.sSIDtlRemark = dtlNode["ssidtlremark"].InnerText;
                            }
                            catch { }

                            //sJobCode
                            try
                            {
                                det.sJobCode = dtlNode["sjobcode"].InnerText;
                            }
                            catch { }

                            //sStockLot
                            try
                            {
                                det.sStockLot = dtlNode["sstocklot"].InnerText;
                            }
                            catch { }

                            //sWarehouseCode
                            try
                            {
                                // Warehouse code and stock location are read from the header node,
                                // not from the detail node, so every line of an invoice gets the
                                // same values.
                                det.sWarehouseCode = hd["swarehousecode"].InnerText;
                            }
                            catch { }

                            //sStockLocation
                            try
                            {
                                det.sStockLocation = hd["sstocklocation"].InnerText;
                            }
                            catch { }

                            // The chart fields are set to fixed values rather than read from the
                            // file. The reference fields are blanked, and FieldToNull is called
                            // for the reference line field.
                            det.sSIChartDebit = "[|]";
                            det.sSIChartCredit = "[|]";
                            det.sSIChartTax = "[|]";
                            det.sSIDtlRefNum = "";
                            det.FieldToNull(IVDtlDCSchema.iIVDtlRefLine);
                            det.sDocuType = "";

                            //ADD DTL
                            si.DtlList.Add(det);
                        }

                        // The duplicate check runs only after every line is built, so line errors
                        // are reported first. When hasSimilarRef returns true the invoice is
                        // logged and skipped; otherwise tranInsert is called with the invoice
                        // number and the filled detail list.
                        if (JALRABEXUtility.hasSimilarRef("isSICheckRef", "jalrabexSI", "sSIRef", si.sSIRef, "sSINum", si.sSINum))
                        {
                            errLog.Add(currSINum + ": Invoice has already been imported");
                        }
                        else
                            si.tranInsert(si.sSINum);
                    }
                    catch (Exception ex)
                    {
                        // Database errors are recognised by constraint names in the message text.
                        // Foreign keys on pay term, job and item map to short reasons, and
                        // IX_jalrabexSI maps to a duplicate. Anything else, including the
                        // mandatory-tag messages above, is logged with its own text.
                        if (ex.Message.Contains("FK_jalrabexSI_jalrabexPayTerm"))
                            errLog.Add(currSINum + ": Invalid Payment Term");
                        else if (ex.Message.Contains("FK_jalrabexSIDtl_jalrabexJob"))
                            errLog.Add(currSINum + ": Invalid Project Code");
                        else if (ex.Message.Contains("FK_jalrabexSIDtl_jalrabexItemDtl"))
                            errLog.Add(currSINum + ": Invalid Item Code");
                        else if (ex.Message.Contains("IX_jalrabexSI"))
                            errLog.Add(currSINum + ": Invoice already exist");
                        else
                            errLog.Add(currSINum + ": " + ex.Message);
                    }
                }

                // The success message appears only when the log is empty, so a single skipped
                // duplicate or failed invoice switches to the failure summary.
                if (errLog.Count > 0)
                {
                    string error = "";
                    foreach (string err in errLog)
                    {
                        // Joins the entries with newlines and no leading break. For example, two
                        // failures give "A: reason", a newline, then "B: reason".
                        if (error == "")
                            error += err;
                        else
                            error += Environment.NewLine + err;

                    }
                    // The joined log is passed as the third argument along with the summary line.
                    NorsaVexMessageBox.Show("1 or more invoices failed to import:", "Import", error);
                }
                else
                    JALRABEXMessageBox.Show("Invoice(s) has been imported successfully", "Import");
            }
            catch
            {
                // Reached for load or parse failures and for anything else thrown outside the
                // per-invoice try. Exceptions inside one invoice are handled by the inner catch
                // instead.
                JALRABEXMessageBox.Show("Invalid XML Format", "Import");
            }
        }
        #endregion
    }
}
