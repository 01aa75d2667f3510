/*
 * Imports customer credit notes from an XML file the user picks and hands each one to the CDBL
 * business object for insertion. ImportCN asks for one file and requires exactly one ociac10
 * element and at least one ocaccn element. For each ocaccn it builds a CDBL header and one DtlBO
 * per ocaccndtl line, filling each field from its tag, from a default looked up through
 * JALRABEXUtility, or from a fixed value, and then calls tranInsert. A failure in one note is
 * caught and turned into a readable reason, so the remaining notes still import. At the end a
 * single message box reports success or lists the failed notes, and errors in loading the file are
 * shown as an invalid format.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using JALRABEX.Utility;
using System.Windows.Forms;
using System.Xml;
#endregion

namespace JALRABEX.WinApp
{
    public partial class JALRABEXFormBase : System.Windows.Forms.Form, JALRABEX.Utility.IFccReportViewer
    {

        /// <summary>
        /// Takes no arguments and returns nothing. All input comes from the file dialog and from
        /// CurrentAccess, and all output is a message box plus whatever tranInsert writes for each
        /// note.
        /// </summary>
        private void ImportCN()
        {
            // Collects one entry per failed note, in file order, shaped as "number: reason".
            // Whether it is empty decides which summary message is shown at the end.
            List<string> failed_list = new List<string>();
            // Taken once before anything is imported, so every note in this run gets the same
            // insert and last-update timestamp.
            string dt = JALRABEXDate.NowFormatted();
            // Stays empty unless the user confirms with OK. The check after the dialog then ends
            // the import before the file is read or anything is inserted.
            string path = "";
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "SELECT XML File";
                dialog.Filter = "XML File|*.xml";
                dialog.Multiselect = false;

                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    path = dialog.FileName;
                }
            }
            if (path == "") return;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Load reads and parses the whole file. An unreadable or malformed file throws
                // here, and the outer catch reports it as an invalid XML format.
                xmlDoc.Load(path);
                // GetElementsByTagName searches the whole document, not only the top element, so
                // this counts ociac10 elements at any depth. The file is accepted only when
                // exactly one exists.
                XmlNodeList xmlRootList = xmlDoc.GetElementsByTagName("ociac10");
                if (xmlRootList.Count == 0)
                {
                    JALRABEXMessageBox.Show("Missing root tag.", "Import");
                    return;
                }
                if (xmlRootList.Count > 1)
                {
                    JALRABEXMessageBox.Show("File contain more than 1 root tag", "Import");
                    return;
                }

                // Credit notes are also collected from any depth, so an ocaccn element does not
                // have to be a direct child of ociac10.
                XmlNodeList xmlCNList = xmlDoc.GetElementsByTagName("ocaccn");
                if (xmlCNList.Count == 0)
                {
                    JALRABEXMessageBox.Show("There is no credit note to import", "Import");
                    return;
                }

                // Each note is processed inside its own try block. An exception skips the rest of
                // that note, including its insert, and the loop moves on to the next note.
                foreach (XmlNode cnNode in xmlCNList)
                {
                    // Declared outside the inner try so the catch can put the note number in front
                    // of the failure text. If a note fails before its number is read, its entry
                    // starts with an empty number.
                    string SCNNUM = "";
                    try
                    {
                        string innerXml = cnNode.InnerXml;

                        XmlDocument xmlCN = new XmlDocument();
                        // The note's inner content is re-parsed as a standalone document. The head
                        // and detail searches below then see only this note's elements and not
                        // those of other notes in the file.
                        xmlCN.LoadXml("<ocaccn>" + innerXml + "</ocaccn>");
                        // Indexing an empty node list returns null. A note without ocaccnhead
                        // therefore fails on the next line with a null reference, whose message
                        // the catch maps to "code that is not in system".
                        XmlNode xmlCNHead = xmlCN.GetElementsByTagName("ocaccnhead")[0];
                        XmlNodeList xmlCNDtlList = xmlCN.GetElementsByTagName("ocaccndtl");

                        // Captured before the full validation below so that later failures in this
                        // note can be labelled with its number. The trimmed and checked value is
                        // stored separately in sCDNum.
                        SCNNUM = xmlCNHead["scnnum"].InnerText;
                        // A new business object is created for every note on the shared public
                        // connection. The customer flag set to true and the debit flag set to
                        // false are fixed for all imported notes.
                        BusinessLogic.CDBL cdBL = new BusinessLogic.CDBL(CurrentAccess.cnPublic);
                        cdBL.sCompanyCode = CurrentAccess.sCompanyCode;
                        cdBL.isCDCustomer = true;
                        cdBL.isCDDebit = false;
                        try
                        {
                            // Optional tags with a default follow one pattern: getRecalculateValue
                            // receives the node and a default, and if anything throws, the catch
                            // assigns the same default directly. The default here is today as
                            // yyyy-MM-dd. The due date, exchange rate and posting date below all
                            // depend on this date, so it must be resolved first.
                            cdBL.dtCDDate = getRecalculateValue(xmlCNHead["dtcndate"], JALRABEXDate.Now().ToString("yyyy-MM-dd"));
                        }
                        catch
                        {
                            cdBL.dtCDDate = JALRABEXDate.Now().ToString("yyyy-MM-dd");
                        }
                        try
                        {
                            // Mandatory tags follow another pattern. A missing element makes the
                            // indexer return null and InnerText throw, and a blank value throws
                            // explicitly. The bare catch catches both and throws one message, so a
                            // blank scnnum is also reported as missing.
                            cdBL.sCDNum = xmlCNHead["scnnum"].InnerText.Trim();
                            if (cdBL.sCDNum == "")
                                throw new Exception("Mandatory tag <scnnum> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <scnnum> missing.");
                        }
                        try
                        {
                            // Defaults to the note date resolved above, not to today.
                            cdBL.dtCDDueDate = getRecalculateValue(xmlCNHead["dtcnduedate"], cdBL.dtCDDate);
                        }
                        catch
                        {
                            cdBL.dtCDDueDate = cdBL.dtCDDate;
                        }
                        try
                        {
                            // The business partner code must be set before the location, pay term
                            // and tax defaults, because all of them are looked up from it.
                            cdBL.sBPCode = xmlCNHead["sbpcode"].InnerText.Trim();
                            if (cdBL.sBPCode == "")
                                throw new Exception("Mandatory tag <sbpcode> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <sbpcode> missing.");
                        }
                        try
                        {
                            // The default location is looked up with true as the second argument.
                            // Arguments are evaluated before the call, so this lookup runs even
                            // when the XML supplies the tag, and the same holds for every other
                            // looked-up default.
                            cdBL.sBPLocationCode = getRecalculateValue(xmlCNHead["sbplocationcode"], JALRABEXUtility.getBPDefaultLocation(cdBL.sBPCode, true));
                        }
                        catch
                        {
                            cdBL.sBPLocationCode = JALRABEXUtility.getBPDefaultLocation(cdBL.sBPCode, true);
                        }
                        try
                        {
                            // Optional text tags without a default: an absent element throws
                            // inside the try, and the empty catch leaves the property as the
                            // business object initialised it.
                            cdBL.sBPLocationCode2 = xmlCNHead["sbplocationcode2"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sBPLocationCode3 = xmlCNHead["sbplocationcode3"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sBPLocationCode4 = xmlCNHead["sbplocationcode4"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sCDRef = xmlCNHead["scnref"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sCDSubject = xmlCNHead["scnsubject"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sEmployeeCode = xmlCNHead["semployeecode"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sCDRemark = xmlCNHead["scnremark"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sCDComment = xmlCNHead["scncomment"].InnerText;
                        }
                        catch { }
                        try
                        {
                            // The currency is mandatory because the exchange rate default and the
                            // decimal precisions used for every amount below depend on it.
                            cdBL.sCurrencyCode = xmlCNHead["scurrencycode"].InnerText.Trim();
                            if (cdBL.sCurrencyCode == "")
                                throw new Exception("Mandatory tag <scurrencycode> value cannot be blank.");
                        }
                        catch
                        {
                            throw new Exception("Mandatory tag <scurrencycode> missing.");
                        }
                        try
                        {
                            // The default rate is the one for the note's currency on the note
                            // date, after the date string is converted to a DateTime.
                            cdBL.nCDExchange = getRecalculateValue(xmlCNHead["ncnexchange"], JALRABEXUtility.getExchangeRate(cdBL.sCurrencyCode, JALRABEXConvert.ToDateTime(cdBL.dtCDDate)));
                        }
                        catch
                        {
                            cdBL.nCDExchange = JALRABEXUtility.getExchangeRate(cdBL.sCurrencyCode, JALRABEXConvert.ToDateTime(cdBL.dtCDDate));
                        }
                        try
                        {
                            // Looked up for the business partner with the literal argument "C".
                            cdBL.sCDPayTerm = getRecalculateValue(xmlCNHead["scnpayterm"], JALRABEXUtility.getBPTerms(cdBL.sBPCode, "C"));
                        }
                        catch
                        {
                            cdBL.sCDPayTerm = JALRABEXUtility.getBPTerms(cdBL.sBPCode, "C");
                        }
                        try
                        {
                            // Defaults to the name of the pay term just resolved, whether that
                            // term came from the XML or from the partner, so it has to follow the
                            // pay term.
                            cdBL.sCDTerms = getRecalculateValue(xmlCNHead["scnterms"], JALRABEXUtility.getPayTermName(cdBL.sCDPayTerm));
                        }
                        catch
                        {
                            cdBL.sCDTerms = JALRABEXUtility.getPayTermName(cdBL.sCDPayTerm);
                        }
                        // The inclusive flag is read only for GST-registered companies and is
                        // forced to false otherwise. Line totals for unregistered companies
                        // therefore always follow the exclusive path below.
                        if (CurrentAccess.isCompanyGstRegistered)
                        {
                            try
                            {
                                cdBL.isCDInclusive = JALRABEXConvert.ToBoolean(xmlCNHead["iscninclusive"].InnerText);
                            }
                            catch
                            {
                                cdBL.isCDInclusive = false;
                            }
                        }
                        else
                            cdBL.isCDInclusive = false;
                        try
                        {
                            cdBL.isCDInventory = getRecalculateValue(xmlCNHead["iscninventory"], false);
                        }
                        catch
                        {
                            cdBL.isCDInventory = false;
                        }
                        try
                        {
                            // Appending an empty string turns the system default column value into
                            // a string, so a null value gives an empty title.
                            cdBL.sDocuTitle = getRecalculateValue(xmlCNHead["sdocutitle"], CurrentAccess.drSystemDefault["sIVDocuTitle"] + "");
                        }
                        catch
                        {
                            cdBL.sDocuTitle = CurrentAccess.drSystemDefault["sIVDocuTitle"] + "";
                        }
                        try
                        {
                            cdBL.sDocuRef1 = xmlCNHead["sdocuref1"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sDocuRef2 = xmlCNHead["sdocuref2"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sDocuRef3 = xmlCNHead["sdocuref3"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sDocuRef4 = xmlCNHead["sdocuref4"].InnerText;
                        }
                        catch { }
                        try
                        {
                            cdBL.sDocuRef5 = xmlCNHead["sdocuref5"].InnerText;
                        }
                        catch { }
                        try
                        {
                            // Defaults to the note date, just like the due date.
                            cdBL.dtPostDate = getRecalculateValue(xmlCNHead["dtpostdate"], cdBL.dtCDDate);
                        }
                        catch
                        {
                            cdBL.dtPostDate = cdBL.dtCDDate;
                        }
                        // The current user is recorded as both creator and last updater, with the
                        // same run timestamp, and imported notes are never marked void.
                        cdBL.sInsert_id = CurrentAccess.sUserId;
                        cdBL.dtInsert_dt = dt;
                        cdBL.sLastUpdate_id = CurrentAccess.sUserId;
                        cdBL.dtLastUpdate_dt = dt;
                        cdBL.isCDVoid = false;
                        // From how they are used below: decAmt rounds amounts in the note currency, decAAmt
                        // rounds the account-currency total, and decLAmt rounds amounts in the company
                        // GST currency.
                        int decAmt; int decAAmt; int decLAmt;
                        // The three precisions are fetched once per note and reused for every line
                        // of that note.
                        getCurrencyDecimal(cdBL.sCurrencyCode, out decAmt, out decAAmt, out decLAmt);
                        // The rate of the company GST currency on the note date, shared by all
                        // lines for their local amounts. It is fetched separately from the note's
                        // own exchange rate.
                        decimal companyGstCurrencyExch = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(cdBL.dtCDDate));
                        cdBL.DtlList.Clear();
                        // Each ocaccndtl element becomes one detail object. A note with no detail
                        // elements still reaches the insert, with an empty list.
                        foreach (XmlNode cndtlNode in xmlCNDtlList)
                        {
                            BusinessLogic.CDBL.DtlBO CDDtlBO = new BusinessLogic.CDBL.DtlBO();
                            // Marked as an insert so every imported line is handled as a new row.
                            CDDtlBO.TransType = BusinessLayer.VALNOLIATransTypeEnum.Insert;
                            try
                            {
                                CDDtlBO.sCDDtlSN = cndtlNode["scndtlsn"].InnerText;
                            }
                            catch { }
                            try
                            {
                                // The item code is mandatory and has to be set before the
                                // description and unit-of-measure defaults, which are looked up
                                // from it.
                                CDDtlBO.sItemCode = cndtlNode["sitemcode"].InnerText.Trim();
                                if (CDDtlBO.sItemCode == "")
                                    throw new Exception("Mandatory tag <sitemcode> value cannot be blank.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <sitemcode> missing.");
                            }
                            try
                            {
                                CDDtlBO.sCDDtlDescription = getRecalculateValue(cndtlNode["scndtldescription"], JALRABEXUtility.getItemDescription(CDDtlBO.sItemCode));
                            }
                            catch
                            {
                                CDDtlBO.sCDDtlDescription = JALRABEXUtility.getItemDescription(CDDtlBO.sItemCode);
                            }
                            try
                            {
                                // The quantity must be present and non-zero. A zero, an absent tag
                                // or any other exception in this block ends up with the same
                                // "missing" message, because the catch replaces whatever was
                                // thrown.
                                CDDtlBO.nCDDtlQty = JALRABEXConvert.ToDecimal(cndtlNode["ncndtlqty"].InnerText);
                                if (CDDtlBO.nCDDtlQty == 0M)
                                    throw new Exception("Mandatory tag <ncndtlqty> value cannot be 0.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <ncndtlqty> missing.");
                            }
                            try
                            {
                                CDDtlBO.sCDDtlUOM = getRecalculateValue(cndtlNode["scndtluom"], JALRABEXUtility.getItemUOM(CDDtlBO.sItemCode));
                            }
                            catch
                            {
                                CDDtlBO.sCDDtlUOM = JALRABEXUtility.getItemUOM(CDDtlBO.sItemCode);
                            }
                            try
                            {
                                // The price follows the same rule as the quantity: a zero price is
                                // rejected and reported as missing.
                                CDDtlBO.nCDDtlPrice = JALRABEXConvert.ToDecimal(cndtlNode["ncndtlprice"].InnerText);
                                if (CDDtlBO.nCDDtlPrice == 0M)
                                    throw new Exception("Mandatory tag <ncndtlprice> value cannot be 0.");
                            }
                            catch
                            {
                                throw new Exception("Mandatory tag <ncndtlprice> missing.");
                            }
                            // The line amount is derived from quantity and price at the note
                            // currency's decAmt decimals, for example 3 at 12.50 gives 37.50. It is
                            // never read from the XML.
                            CDDtlBO.nCDDtlAmount = JALRABEXUtility.calculatePrice(CDDtlBO.nCDDtlQty, CDDtlBO.nCDDtlPrice, decAmt);
                            // Discount percentage and amount are always zero for imported lines,
                            // whatever the XML holds. The discount arguments passed to
                            // calculateTAmt below are therefore zero.
                            CDDtlBO.nCDDtlDiscPct = 0M;
                            CDDtlBO.nCDDtlDiscAmt = 0M;
                            // A tax code is set only for GST-registered companies. Otherwise it
                            // stays as the detail object initialised it.
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                try
                                {
                                    CDDtlBO.sTaxCode = getRecalculateValue(cndtlNode["staxcode"], JALRABEXUtility.getBPTax(cdBL.sBPCode, "C"));
                                }
                                catch
                                {
                                    CDDtlBO.sTaxCode = JALRABEXUtility.getBPTax(cdBL.sBPCode, "C");
                                }
                            }
                            try
                            {
                                // Net, GST and total may all come from the XML. A value of zero,
                                // whether it was read or defaulted, counts as not supplied and is
                                // recalculated by the branches below.
                                CDDtlBO.nCDDtlTAmt = getRecalculateValue(cndtlNode["ncndtltamt"], 0M);
                            }
                            catch
                            {
                                CDDtlBO.nCDDtlTAmt = 0M;
                            }
                            // Without GST registration, GST and total are reset to zero whatever
                            // the XML says. The exclusive path then rebuilds the total from the
                            // net amount with a GST of zero.
                            if (CurrentAccess.isCompanyGstRegistered)
                            {
                                try
                                {
                                    CDDtlBO.nCDDtlTGst = getRecalculateValue(cndtlNode["ncndtltgst"], 0M);
                                }
                                catch
                                {
                                    CDDtlBO.nCDDtlTGst = 0M;
                                }
                                try
                                {
                                    CDDtlBO.nCDDtlTTotal = getRecalculateValue(cndtlNode["ncndtlttotal"], 0M);
                                }
                                catch
                                {
                                    CDDtlBO.nCDDtlTTotal = 0M;
                                }
                            }
                            else
                            {
                                CDDtlBO.nCDDtlTGst = 0M;
                                CDDtlBO.nCDDtlTTotal = 0M;
                            }
                            // For inclusive notes the line amount is taken as the gross total. GST
                            // is then derived from that total with the line's tax code, and the
                            // net amount from total and GST, so each step needs the result of the
                            // one before. If the XML supplies only the total, GST and net are
                            // still derived from it.
                            if (cdBL.isCDInclusive)
                            {
                                if (CDDtlBO.nCDDtlTTotal == 0M)
                                    CDDtlBO.nCDDtlTTotal = JALRABEXUtility.calculateTAmt(CDDtlBO.nCDDtlAmount, CDDtlBO.nCDDtlDiscPct, CDDtlBO.nCDDtlDiscAmt, decAmt);
                                if (CDDtlBO.nCDDtlTGst == 0M && CurrentAccess.isCompanyGstRegistered)
                                    CDDtlBO.nCDDtlTGst = JALRABEXUtility.calculateTGst(cdBL.isCDInclusive, CDDtlBO.nCDDtlTTotal, CDDtlBO.sTaxCode, decAmt);
                                if (CDDtlBO.nCDDtlTAmt == 0M)
                                    CDDtlBO.nCDDtlTAmt = JALRABEXUtility.calculateTAmt(CDDtlBO.nCDDtlTTotal, CDDtlBO.nCDDtlTGst, decAmt);
                            }
                            else
                            {
                                // For exclusive notes the order is reversed: net from the line
                                // amount, GST on the net, and total from net and GST. For example,
                                // a registered company with a net of 100 in the XML and no GST tag
                                // keeps the 100, calculates GST on it, and builds the total from
                                // both.
                                if (CDDtlBO.nCDDtlTAmt == 0M)
                                    CDDtlBO.nCDDtlTAmt = JALRABEXUtility.calculateTAmt(CDDtlBO.nCDDtlAmount, CDDtlBO.nCDDtlDiscPct, CDDtlBO.nCDDtlDiscAmt, decAmt);
                                if (CDDtlBO.nCDDtlTGst == 0M && CurrentAccess.isCompanyGstRegistered)
                                    CDDtlBO.nCDDtlTGst = JALRABEXUtility.calculateTGst(cdBL.isCDInclusive, CDDtlBO.nCDDtlTAmt, CDDtlBO.sTaxCode, decAmt);
                                if (CDDtlBO.nCDDtlTTotal == 0M)
                                    CDDtlBO.nCDDtlTTotal = JALRABEXUtility.calculateTotal(CDDtlBO.nCDDtlTAmt, CDDtlBO.nCDDtlTGst, decAmt);
                            }
                            try
                            {
                                // Account-currency net and GST default to the settled transaction
                                // net and GST converted at the note's exchange rate. The branch
                                // above must therefore have finished before these run.
                                CDDtlBO.nCDDtlAAmt = getRecalculateValue(cndtlNode["ncndtlaamt"], JALRABEXUtility.convertAmountToAccountCurrency(cdBL.sCurrencyCode, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), cdBL.nCDExchange, CDDtlBO.nCDDtlTAmt));
                            }
                            catch
                            {
                                CDDtlBO.nCDDtlAAmt = JALRABEXUtility.convertAmountToAccountCurrency(cdBL.sCurrencyCode, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), cdBL.nCDExchange, CDDtlBO.nCDDtlTAmt);
                            }
                            try
                            {
                                CDDtlBO.nCDDtlAGst = getRecalculateValue(cndtlNode["ncndtlagst"], JALRABEXUtility.convertAmountToAccountCurrency(cdBL.sCurrencyCode, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), cdBL.nCDExchange, CDDtlBO.nCDDtlTGst));
                            }
                            catch
                            {
                                CDDtlBO.nCDDtlAGst = JALRABEXUtility.convertAmountToAccountCurrency(cdBL.sCurrencyCode, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), cdBL.nCDExchange, CDDtlBO.nCDDtlTGst);
                            }
                            // The account total is always computed from account net and GST at
                            // decAAmt decimals and is never read from the XML.
                            CDDtlBO.nCDDtlATotal = JALRABEXUtility.calculateTotal(CDDtlBO.nCDDtlAAmt, CDDtlBO.nCDDtlAGst, decAAmt);
                            try
                            {
                                // Local amounts are converted from the account amounts, not the
                                // transaction amounts, using rate companyGstCurrencyExch and decLAmt decimals. The account
                                // amounts therefore have to be set first.
                                CDDtlBO.nCDDtlLAmt = getRecalculateValue(cndtlNode["ncndtllamt"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), companyGstCurrencyExch, CDDtlBO.nCDDtlAAmt, decLAmt));
                            }
                            catch
                            {
                                CDDtlBO.nCDDtlLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), companyGstCurrencyExch, CDDtlBO.nCDDtlAAmt, decLAmt);
                            }
                            try
                            {
                                CDDtlBO.nCDDtlLGst = getRecalculateValue(cndtlNode["ncndtllgst"], JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), companyGstCurrencyExch, CDDtlBO.nCDDtlAGst, decLAmt));
                            }
                            catch
                            {
                                CDDtlBO.nCDDtlLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, JALRABEXConvert.ToDateTime(cdBL.dtCDDate), companyGstCurrencyExch, CDDtlBO.nCDDtlAGst, decLAmt);
                            }
                            // The local total is likewise always computed from local net and GST
                            // at decLAmt decimals.
                            CDDtlBO.nCDDtlLTotal = JALRABEXUtility.calculateTotal(CDDtlBO.nCDDtlLAmt, CDDtlBO.nCDDtlLGst, decLAmt);
                            try
                            {
                                CDDtlBO.sCDDtlRemark = cndtlNode["scndtlremark"].InnerText;
                            }
                            catch { }
                            try
                            {
                                CDDtlBO.sJobCode = cndtlNode["sjobcode"].InnerText;
                            }
                            catch { }
                            try
                            {
                                CDDtlBO.sStockLot = cndtlNode["sstocklot"].InnerText;
                            }
                            catch { }
                            try
                            {
                                // Warehouse and stock location are read from the note head, not
                                // from the line, so every line of a note gets the same two values.
                                CDDtlBO.sWarehouseCode = xmlCNHead["swarehousecode"].InnerText;
                            }
                            catch { }
                            try
                            {
                                CDDtlBO.sStockLocation = xmlCNHead["sstocklocation"].InnerText;
                            }
                            catch { }
                            // Every chart account field gets the same fixed string literal, so no
                            // chart account is taken from the XML.
                            CDDtlBO.sCDChartDebit = "[|]";
                            CDDtlBO.sCDChartCredit = "[|]";
                            CDDtlBO.sCDChartTax = "[|]";
                            CDDtlBO.sCDChartCost = "[|]";
                            CDDtlBO.sCDChartStock = "[|]";
                            // The cost is never imported; it is always set to
                            // JALRABEXMath.nullDouble.
                            CDDtlBO.nCDDtlCost = JALRABEXMath.nullDouble;

                            // The note is inserted only after every line has been built, so a
                            // single bad line keeps the whole note out.
                            cdBL.DtlList.Add(CDDtlBO);
                        }
                        //create transaction
                        cdBL.tranInsert("", true);
                    }
                    catch (Exception ex)
                    {
                        // The exception text is matched by substring against constraint names and
                        // the null-reference message, and the first match wins. Anything unmatched
                        // is listed with its own message, always prefixed by the note number
                        // captured earlier.
                        if (ex.Message.Contains("FK_jalrabexCD_jalrabexPayTerm"))
                            failed_list.Add(SCNNUM + ": Invalid Payment Term");
                        else if (ex.Message.Contains("FK_jalrabexCDDtl_jalrabexJob"))
                            failed_list.Add(SCNNUM + ": Invalid Project Code");
                        else if (ex.Message.Contains("FK_jalrabexCDDtl_jalrabexItemDtl"))
                            failed_list.Add(SCNNUM + ": Invalid Item Code");
                        else if (ex.Message.Contains("IX_jalrabexCD"))
                            failed_list.Add(SCNNUM + ": Invoice already exist");
                        else if (ex.Message.Contains("Object reference not set to an instance of an object."))
                            failed_list.Add(SCNNUM + ": Invoice contain code that is not in system");
                        else
                            failed_list.Add(SCNNUM + ": " + ex.Message);
                    }
                }

                // Any failure switches to the failure summary, even if other notes in the file
                // were imported. The summary does not say how many notes succeeded.
                if (failed_list.Count > 0)
                {
                    // Entries are joined with newlines and no trailing newline, so the entries "A:
                    // x" and "B: y" become two lines.
                    string failed_CSV = "";
                    foreach (string failed in failed_list)
                    {
                        if (failed_CSV == "")
                            failed_CSV += failed;
                        else
                            failed_CSV += Environment.NewLine + failed;
                    }
                    // The heading and the joined list are passed as separate arguments, with the
                    // list as the third.
                    NorsaVexMessageBox.Show("1 or more credit note(s) failed to import:", "Import", failed_CSV);
                }
                else
                    JALRABEXMessageBox.Show("Credit Note(s) has been imported successfully", "Import");
            }
            catch
            {
                // Handles errors raised outside the per-note handling, mainly from Load. Failures
                // inside a note never reach here, because the inner catch already recorded them.
                JALRABEXMessageBox.Show("Invalid XML Format", "Import");
            }
        }

    }
}
