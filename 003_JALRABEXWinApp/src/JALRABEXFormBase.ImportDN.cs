/*
 * Imports customer debit notes from an XML file the user picks, saving each one as a new record.
 * The file is loaded without resolving external resources. It must contain exactly one ociac10
 * element and at least one ocacdn element. Each ocacdn is parsed on its own: its header fills a
 * CDBL object, with missing optional values filled from company, business-partner, item or
 * currency lookups, and each detail becomes a DtlBO with amounts in document, account and local
 * currency. A failing note is recorded with its number and the loop moves on, so all failures are
 * reported together once the loop ends. Company, user, connection and GST settings are read from
 * CurrentAccess throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// Foundation form class for all forms to inherit. Provide many common functions
    /// for operating the form.
    /// </summary>
    public partial class JALRABEXFormBase : Form, IFccReportViewer
    {
        /// <summary>
        /// Shows a file dialog, then parses and inserts every debit note in the chosen file,
        /// reporting per-note failures in one message at the end.
        /// </summary>
        private void ImportDN()
        {
            // Collects one "number: reason" line for each debit note that could not be saved;
            // notes saved before a failure stay saved.
            List<String> errorfiles = new List<string>();
            // Taken once, so every note in this import gets the same insert and last-update
            // timestamp.
            String now = JALRABEXDate.NowFormatted();
            String selectedFile = "";
            using (OpenFileDialog open = new OpenFileDialog())
            {
                open.Title = "SELECT XML File";
                open.Filter = "XML File|*.xml";
                open.Multiselect = false;
                // Only an OK result stores the path; if the dialog is cancelled, selectedFile
                // stays empty and the check below ends the import.
                DialogResult result = open.ShowDialog();
                if (result == DialogResult.OK)
                    selectedFile = open.FileName;
            }
            if (selectedFile == "")
                return;

            // This outer catch only sees errors outside the per-note try, mainly a file that
            // cannot be read or parsed, and reports them all as invalid XML.
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, the loader does not fetch DTDs or external entities that the
                // file references.
                xmldoc.XmlResolver = null;

                xmldoc.Load(selectedFile);

                // GetElementsByTagName searches at any depth, so the count is of every ociac10
                // element in the file, not only the document root.
                XmlNodeList list = xmldoc.GetElementsByTagName("ociac10");
                if (list.Count == 0)
                {
                    JALRABEXMessageBox.Show("Missing root tag.", "Import");
                    return;
                }
                if (list.Count > 1)
                {
                    JALRABEXMessageBox.Show("File contain more than 1 root tag", "Import");
                    return;
                }

                // Each ocacdn element, found at any depth, is one debit note; zero of them ends
                // the import before anything is saved.
                XmlNodeList cnlist = xmldoc.GetElementsByTagName("ocacdn");
                if (cnlist.Count == 0)
                {
                    JALRABEXMessageBox.Show("There is no debit note to import", "Import");
                    return;
                }

                foreach (XmlNode node in cnlist)
                {
                    // Declared outside the try so the catch can label the error; it stays empty if
                    // parsing fails before the note number is read.
                    string DebitNote = "";
                    try
                    {
                        string xml = node.InnerXml;
                        XmlDocument doc = new XmlDocument();
                        // Wrapping the inner XML in a fresh root makes the tag searches below see
                        // only this note's header and details, not those of other notes.
                        doc.LoadXml("<ocacdn>" + xml + "</ocacdn>");
                        // If there is no ocacdnhead element, headernode is null and the next line
                        // throws a null-reference exception, which the catch reports as a code not
                        // in the system.
                        XmlNode headernode = doc.GetElementsByTagName("ocacdnhead")[0];
                        XmlNodeList detailnodelist = doc.GetElementsByTagName("ocacdndtl");

                        // The XmlNode indexer returns null for an absent child, so a missing tag
                        // surfaces as a null-reference exception; every optional field below
                        // relies on this, with an empty catch leaving the property at its default.
                        DebitNote = headernode["sdnnum"].InnerText;

                        // A new business object per note, so values from an earlier note never
                        // carry over.
                        CDBL bl = new CDBL(CurrentAccess.cnPublic);

                        bl.sCompanyCode = CurrentAccess.sCompanyCode;
                        bl.isCDCustomer = true;
                        bl.isCDDebit = true;

                        try
                        {
                            // Dates are held as yyyy-MM-dd strings; if getRecalculateValue throws,
                            // today's date is used, the same default it is given.
                            bl.dtCDDate = getRecalculateValue(headernode["dtdndate"], JALRABEXDate.Now().ToString("yyyy-MM-dd"));
                        }
                        catch
                        {
                            bl.dtCDDate = JALRABEXDate.Now().ToString("yyyy-MM-dd");
                        }
                        // A blank value throws inside this try and is caught by its own catch, so
                        // both a blank and an absent sdnnum are reported with the "missing"
                        // message.
                        try
                        {
                            bl.sCDNum = headernode["sdnnum"].InnerText.Trim();
                            if (bl.sCDNum == "")
                                throw new Exception("Mandatory tag <sdnnnum> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <sdnnum> missing.");
                        }

                        try
                        {
                            // Falls back to the document date, so dtCDDate must already be set
                            // here; the same holds for the posting date further down.
                            bl.dtCDDueDate = getRecalculateValue(headernode["dtdnduedate"], bl.dtCDDate);
                        }
                        catch
                        {
                            bl.dtCDDueDate = bl.dtCDDate;
                        }
                        try
                        {
                            // The business-partner code must be set before the location, pay-term
                            // and tax-code defaults, which all look it up.
                            bl.sBPCode = headernode["sbpcode"].InnerText.Trim();
                            if (bl.sBPCode == "")
                                throw new Exception("Mandatory tag <sbpcode> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <sbpcode> missing.");
                        }
                        try
                        {
                            // The default location is looked up before getRecalculateValue is
                            // called, so the lookup runs even when the tag is present.
                            bl.sBPLocationCode = getRecalculateValue(headernode["sbplocationcode"], JALRABEXUtility.getBPDefaultLocation(bl.sBPCode, true));
                        }
                        catch
                        {
                            bl.sBPLocationCode = JALRABEXUtility.getBPDefaultLocation(bl.sBPCode, true);
                        }
                        try
                        {
                            bl.sBPLocationCode2 = headernode["sbplocationcode2"].InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            bl.sBPLocationCode3 = headernode["sbplocationcode3"].InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            bl.sBPLocationCode4 = headernode["sbplocationcode4"].InnerText;
                        }
                        catch
                        {
                        }

                        try
                        {
                            bl.sCDRef = headernode["sdnref"].InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            bl.sCDSubject = headernode["sdnsubject"].InnerText;
                        }
                        catch
                        {
                        }

                        try
                        {
                            bl.sEmployeeCode = headernode["semployeecode"].InnerText;
                        }
                        catch
                        {
                        }
                        
                        try
                        {
                            bl.sCDRemark = headernode["sdnremark"].InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            bl.sCDComment = headernode["sdncomment"].InnerText;
                        }
                        catch
                        {
                        }

                        // Mandatory like sdnnum: a blank or absent value ends this note with the
                        // "missing" message.
                        try
                        {
                            bl.sCurrencyCode = headernode["scurrencycode"].InnerText.Trim();
                            if (bl.sCurrencyCode == "")
                                throw new Exception("Mandatory tag <scurrencycode> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <scurrencycode> missing.");
                        }

                        try
                        {
                            // The default rate is looked up for the currency on the document date,
                            // so both must be set first.
                            bl.nCDExchange = getRecalculateValue(headernode["ndnexchange"], JALRABEXUtility.getExchangeRate(bl.sCurrencyCode, JALRABEXConvert.ToDateTime(bl.dtCDDate)));
                        }
                        catch
                        {
                            bl.nCDExchange = JALRABEXUtility.getExchangeRate(bl.sCurrencyCode, JALRABEXConvert.ToDateTime(bl.dtCDDate));
                        }
                        try
                        {
                            // The payment term defaults to the partner's terms; the term text on
                            // the next step defaults to that term's name, so the order of these
                            // two steps matters.
                            bl.sCDPayTerm = getRecalculateValue(headernode["sdnpayterm"], JALRABEXUtility.getBPTerms(bl.sBPCode, "C"));
                        }
                        catch
                        {
                            bl.sCDPayTerm = JALRABEXUtility.getBPTerms(bl.sBPCode, "C");
                        }
                        try
                        {
                            bl.sCDTerms = getRecalculateValue(headernode["sdnterms"], JALRABEXUtility.getPayTermName(bl.sCDPayTerm));
                        }
                        catch
                        {
                            bl.sCDTerms = JALRABEXUtility.getPayTermName(bl.sCDPayTerm);
                        }

                        // The inclusive flag is read only for GST-registered companies; otherwise
                        // it is forced to false and every detail takes the exclusive path.
                        if (CurrentAccess.isCompanyGstRegistered)
                        {
                            try
                            {
                                // Any value that fails to convert to a boolean falls back to
                                // false.
                                bl.isCDInclusive = JALRABEXConvert.ToBoolean(headernode["isdninclusive"].InnerText);
                            }
                            catch
                            {
                                bl.isCDInclusive = false;
                            }
                        }
                        else
                            bl.isCDInclusive = false;

                        try
                        {
                            bl.isCDInventory = getRecalculateValue(headernode["isdninventory"], false);
                        }
                        catch
                        {
                            bl.isCDInventory = false;
                        }
                        try
                        { 
                            // The document title defaults to the sIVDocuTitle entry of the system
                            // defaults row; string.Concat turns a null or DBNull entry into an
                            // empty string.
                            bl.sDocuTitle = getRecalculateValue(headernode["sdocutitle"], string.Concat(CurrentAccess.drSystemDefault["sIVDocuTitle"]));  
                        }
                        catch
                        {
                            bl.sDocuTitle = string.Concat(CurrentAccess.drSystemDefault["sIVDocuTitle"]); 
                        }
                        try { bl.sDocuRef1 = headernode["sdocuref1"].InnerText; }
                        catch {}
                        try { bl.sDocuRef2 = headernode["sdocuref2"].InnerText; }
                        catch { }
                        try { bl.sDocuRef3 = headernode["sdocuref3"].InnerText; }
                        catch { }
                        try { bl.sDocuRef4 = headernode["sdocuref4"].InnerText; }
                        catch { }
                        try { bl.sDocuRef5 = headernode["sdocuref5"].InnerText; }
                        catch { }
                        
                        try
                        {
                            bl.dtPostDate = getRecalculateValue(headernode["dtpostdate"], bl.dtCDDate);
                        }
                        catch
                        {
                            bl.dtPostDate = bl.dtCDDate;
                        }

                        // Creator and last updater are both the current user, stamped with the
                        // shared timestamp taken at the start.
                        bl.sInsert_id = CurrentAccess.sUserId;
                        bl.dtInsert_dt = now;
                        bl.sLastUpdate_id = CurrentAccess.sUserId;
                        bl.dtLastUpdate_dt = now;

                        bl.isCDVoid = false;


                        int decAmt;
                        int decAAmt;
                        int decLAmt;

                        // Fills the rounding precisions used below: decAmt for document-currency
                        // amounts, decAAmt for the account-currency total and decLAmt for
                        // local-currency amounts.
                        getCurrencyDecimal(bl.sCurrencyCode, out decAmt, out decAAmt, out decLAmt);

                        // Looked up once per note, because every detail is converted to local
                        // currency at this same rate.
                        decimal companyGstCurrencyExch = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(bl.dtCDDate));

                        bl.DtlList.Clear();

                        // Details are processed in document order; any exception in a detail
                        // abandons the whole note, because it propagates to the per-note catch
                        // before tranInsert is reached.
                        foreach (XmlNode dtlnode in detailnodelist)
                        {
                            CDBL.DtlBO newdtlbo = new CDBL.DtlBO();
                            // Each detail is marked for insertion so the save writes it as a new
                            // row.
                            newdtlbo.TransType = VALNOLIATransTypeEnum.Insert;

                            try
                            {
                                newdtlbo.sCDDtlSN = dtlnode["sdndtlsn"].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                newdtlbo.sItemCode = dtlnode["sitemcode"].InnerText.Trim();
                                if (newdtlbo.sItemCode == "")
                                    throw new Exception("Mandatory tag <sitemcode> value cannot be blank.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <sitemcode> missing.");
                            }
                            try
                            {
                                newdtlbo.sCDDtlDescription = getRecalculateValue(dtlnode["sdndtldescription"], JALRABEXUtility.getItemDescription(newdtlbo.sItemCode));
                            }
                            catch
                            {
                                newdtlbo.sCDDtlDescription = JALRABEXUtility.getItemDescription(newdtlbo.sItemCode);
                            }
                            try
                            {
                                // A value that is absent, not numeric, or zero all end in the same
                                // "missing" message, since the zero check also throws inside this
                                // try.
                                newdtlbo.nCDDtlQty = JALRABEXConvert.ToDecimal(dtlnode["ndndtlqty"].InnerText);
                                if (newdtlbo.nCDDtlQty == 0M)
                                    throw new Exception("Mandatory tag <ndndtlqty> value cannot be 0.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <ndndtlqty> missing.");
                            }
                            try
                            {
                                newdtlbo.sCDDtlUOM = getRecalculateValue(dtlnode["sdndtluom"], JALRABEXUtility.getItemUOM(newdtlbo.sItemCode));
                            }
                            catch
                            {
                                newdtlbo.sCDDtlUOM = JALRABEXUtility.getItemUOM(newdtlbo.sItemCode);
                            }
                            try
                            {
                                newdtlbo.nCDDtlPrice = JALRABEXConvert.ToDecimal(dtlnode["ndndtlprice"].InnerText);
                                if (newdtlbo.nCDDtlPrice == 0M)
                                    throw new Exception("Mandatory tag <ndndtlprice> value cannot be 0.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <ndndtlprice> missing.");
                            }
                            // The line amount is always calculated from quantity and price at
                            // decAmt places and is never read from the file.
                            newdtlbo.nCDDtlAmount = JALRABEXUtility.calculatePrice(newdtlbo.nCDDtlQty, newdtlbo.nCDDtlPrice, decAmt);
                            try
                            {
                                // If ndndtldiscpct is absent the indexer gives null and the ??
                                // reads ndndtlsiscpct instead; the discount amount below uses the
                                // same pattern.
                                newdtlbo.nCDDtlDiscPct = getRecalculateValue(dtlnode["ndndtldiscpct"] ?? dtlnode["ndndtlsiscpct"], 0M);
                            }
                            catch
                            {
                                newdtlbo.nCDDtlDiscPct = 0M;
                            }
                            try
                            {
                                newdtlbo.nCDDtlDiscAmt = getRecalculateValue(dtlnode["ndndtldiscamt"] ?? dtlnode["ndndtlsiscamt"], 0M);
                            }
                            catch
                            {
                                newdtlbo.nCDDtlDiscAmt = 0M;
                            }

                            // Without GST registration no tax code is set, and the tax and total
                            // fields are zeroed below.
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                try
                                {
                                    newdtlbo.sTaxCode = getRecalculateValue(dtlnode["staxcode"], JALRABEXUtility.getBPTax(bl.sBPCode, "C"));
                                }
                                catch
                                {
                                    newdtlbo.sTaxCode = JALRABEXUtility.getBPTax(bl.sBPCode, "C");
                                }
                            }

                            // A zero from the file counts as not given: only fields still zero are
                            // calculated below, so any nonzero value in the XML is kept as it is.
                            try
                            {
                                newdtlbo.nCDDtlTAmt = getRecalculateValue(dtlnode["ndndtltamt"], 0M);
                            }
                            catch
                            {
                                newdtlbo.nCDDtlTAmt = 0M;
                            }
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                try
                                {
                                    newdtlbo.nCDDtlTGst = getRecalculateValue(dtlnode["ndndtltgst"], 0M);
                                }
                                catch
                                {
                                    newdtlbo.nCDDtlTGst = 0M;
                                }
                                try
                                {
                                    newdtlbo.nCDDtlTTotal = getRecalculateValue(dtlnode["ndndtlttotal"], 0M);
                                }
                                catch
                                {
                                    newdtlbo.nCDDtlTTotal = 0M;
                                }
                            }
                            else
                            {
                                newdtlbo.nCDDtlTGst = 0M;
                                newdtlbo.nCDDtlTTotal = 0M;
                            }
                            // Inclusive prices start from the total: total from amount and
                            // discounts, then GST from the total, then the taxable amount from
                            // total and GST. Exclusive prices start from the taxable amount, then
                            // GST from it, then total from both.
                            if (bl.isCDInclusive)
                            {
                                if (newdtlbo.nCDDtlTTotal == 0M)
                                    newdtlbo.nCDDtlTTotal = JALRABEXUtility.calculateTAmt(newdtlbo.nCDDtlAmount, newdtlbo.nCDDtlDiscPct, newdtlbo.nCDDtlDiscAmt, decAmt);
                                // GST is calculated only for registered companies; otherwise it
                                // stays at the zero set above.
                                if (newdtlbo.nCDDtlTGst == 0M && CurrentAccess.isCompanyGstRegistered)
                                    newdtlbo.nCDDtlTGst = JALRABEXUtility.calculateTGst(bl.isCDInclusive, newdtlbo.nCDDtlTTotal, newdtlbo.sTaxCode, decAmt);
                                if (newdtlbo.nCDDtlTAmt == 0M)
                                    newdtlbo.nCDDtlTAmt = JALRABEXUtility.calculateTAmt(newdtlbo.nCDDtlTTotal, newdtlbo.nCDDtlTGst, decAmt);
                            }
                            else
                            {
                                if (newdtlbo.nCDDtlTAmt == 0M)
                                    newdtlbo.nCDDtlTAmt = JALRABEXUtility.calculateTAmt(newdtlbo.nCDDtlAmount, newdtlbo.nCDDtlDiscPct, newdtlbo.nCDDtlDiscAmt, decAmt);
                                if (newdtlbo.nCDDtlTGst == 0M && CurrentAccess.isCompanyGstRegistered)
                                    newdtlbo.nCDDtlTGst = JALRABEXUtility.calculateTGst(bl.isCDInclusive, newdtlbo.nCDDtlTAmt, newdtlbo.sTaxCode, decAmt);
                                if (newdtlbo.nCDDtlTTotal == 0M)
                                    newdtlbo.nCDDtlTTotal = JALRABEXUtility.calculateTotal(newdtlbo.nCDDtlTAmt, newdtlbo.nCDDtlTGst, decAmt);
                            }
                            try
                            {
                                // Account-currency amount and GST default to conversions of the
                                // document-currency values at the note's exchange rate and date.
                                newdtlbo.nCDDtlAAmt = getRecalculateValue(dtlnode["ndndtlaamt"], JALRABEXUtility.convertAmountToAccountCurrency(bl.sCurrencyCode, JALRABEXConvert.ToDateTime(bl.dtCDDate), bl.nCDExchange, newdtlbo.nCDDtlTAmt));
                            }
                            catch
                            {
                                newdtlbo.nCDDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(bl.sCurrencyCode, JALRABEXConvert.ToDateTime(bl.dtCDDate), bl.nCDExchange, newdtlbo.nCDDtlTAmt);
                            }
                            try
                            {
                                newdtlbo.nCDDtlAGst = getRecalculateValue(dtlnode["ndndtlagst"], JALRABEXUtility.convertAmountToAccountCurrency(bl.sCurrencyCode, JALRABEXConvert.ToDateTime(bl.dtCDDate), bl.nCDExchange, newdtlbo.nCDDtlTGst));
                            }
                            catch
                            {
                                newdtlbo.nCDDtlAGst = JALRABEXUtility.convertAmountToAccountCurrency(bl.sCurrencyCode, JALRABEXConvert.ToDateTime(bl.dtCDDate), bl.nCDExchange, newdtlbo.nCDDtlTGst);
                            }
                            // The account-currency total is always computed from the amount and
                            // GST and is never read from the file.
                            newdtlbo.nCDDtlATotal = JALRABEXUtility.calculateTotal(newdtlbo.nCDDtlAAmt, newdtlbo.nCDDtlAGst, decAAmt);
                            try
                            {
                                // Local amounts are converted from the account-currency values
                                // with the company GST currency rate taken above and rounded to
                                // decLAmt.
                                newdtlbo.nCDDtlLAmt = getRecalculateValue(dtlnode["ndndtllamt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(bl.dtCDDate), companyGstCurrencyExch, newdtlbo.nCDDtlAAmt, decLAmt));
                            }
                            catch
                            {
                                newdtlbo.nCDDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(bl.dtCDDate), companyGstCurrencyExch, newdtlbo.nCDDtlAAmt, decLAmt);
                            }
                            try
                            {
                                newdtlbo.nCDDtlLGst = getRecalculateValue(dtlnode["ndndtllgst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(bl.dtCDDate), companyGstCurrencyExch, newdtlbo.nCDDtlAGst, decLAmt));
                            }
                            catch
                            {
                                newdtlbo.nCDDtlLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(bl.dtCDDate), companyGstCurrencyExch, newdtlbo.nCDDtlAGst, decLAmt);
                            }
                            // As with the account total, the local total is always recomputed
                            // rather than read.
                            newdtlbo.nCDDtlLTotal = JALRABEXUtility.calculateTotal(newdtlbo.nCDDtlLAmt, newdtlbo.nCDDtlLGst, decLAmt);
                            try
                            {
                                newdtlbo.sCDDtlRemark = dtlnode["sdndtlremark"].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                newdtlbo.sJobCode = dtlnode["sjobcode"].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                newdtlbo.sStockLot = dtlnode["sstocklot"].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Warehouse and stock location are read from the header node, so
                                // every detail of a note gets the same values.
                                newdtlbo.sWarehouseCode = headernode["swarehousecode"].InnerText;
                            }
                            catch
                            {
                            }
                            try
                            {
                                newdtlbo.sStockLocation = headernode["sstocklocation"].InnerText;
                            }
                            catch
                            {
                            }
                            // All five chart fields get the same literal "[|]", and the cost is
                            // set to JALRABEXMath.nullDouble.
                            newdtlbo.sCDChartDebit = "[|]";
                            newdtlbo.sCDChartCredit = "[|]";
                            newdtlbo.sCDChartTax = "[|]";
                            newdtlbo.sCDChartCost = "[|]";
                            newdtlbo.sCDChartStock = "[|]";
                            newdtlbo.nCDDtlCost =  JALRABEXMath.nullDouble;
                            bl.DtlList.Add(newdtlbo);
                        }
                        // Saves the header together with DtlList; database errors thrown here
                        // reach the catch below, where the constraint names in the message are
                        // matched.
                        bl.tranInsert("", true);


                    }
                    catch (Exception ex)
                    {
                        // Matched in order and the first hit wins; for example, a message naming
                        // IX_jalrabexCD for note DN1 records "DN1: Invoice already exist".
                        // Unmatched messages are recorded as they are.
                        if (ex.Message.Contains("FK_jalrabexCD_jalrabexPayTerm"))
                            errorfiles.Add(DebitNote + ": Invalid Payment Term");
                        else if (ex.Message.Contains("FK_jalrabexCDDtl_jalrabexJob"))
                            errorfiles.Add(DebitNote + ": Invalid Project Code");
                        else if (ex.Message.Contains("FK_jalrabexCDDtl_jalrabexItemDtl"))
                            errorfiles.Add(DebitNote + ": Invalid Item Code");
                        else if (ex.Message.Contains("IX_jalrabexCD"))
                            errorfiles.Add(DebitNote + ": Invoice already exist");
                        else if (ex.Message.Contains("Object reference not set to an instance of an object."))
                            errorfiles.Add(DebitNote + ": Invoice contain code that is not in system");
                        else
                            errorfiles.Add(DebitNote + ": " + ex.Message);
                    }
                }
                // Joins the failures one per line, with no leading newline, and shows them as
                // details under a single summary message.
                if (errorfiles.Count > 0)
                {
                    String fileString = "";
                    foreach (String file in errorfiles)
                    {
                        if (fileString == "")
                            fileString += file;
                        else
                            fileString = fileString + Environment.NewLine + file;
                    }
                    NorsaVexMessageBox.Show("1 or more debit note(s) failed to import:", "Import", fileString);
                }
                else
                    JALRABEXMessageBox.Show("Debit Note(s) has been imported successfully", "Import");
            }
            catch
            {
                JALRABEXMessageBox.Show("Invalid XML Format", "Import");
            }
        }
    }
}
