/*
 * Turns one detail line of an RP document into accounting transaction rows by calling
 * addDsAccTrans once per row, with one overload each for RPDtl1, RPDtl2 and RPDtl3 details. Each
 * overload takes each row's side from isRPReceipt, from the sign of an amount gap, or from a fixed
 * value. It then posts a bank row against BOmain.sRPChartBank, a row against the detail's chart,
 * and exchange, GST or tax rows depending on the kind. The class's DocType, CurrentAccess settings
 * and drBP row are shared, and drBP must hold sBPName and sBPUEN where they are read.
 */
using System;
using System.Data.SqlClient;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
    {
        #region RP
        /// <summary>
        /// Posts a detail line that settles a document: a bank row with the paid amounts, a
        /// document row with the document amounts, and, if the two A amounts differ, an exchange
        /// row for the gap plus an optional GST row. The sLinkNum built here is passed to every one
        /// of these rows so they all point back to the same source document, and source records are
        /// looked up over cnSQL. iLine is accepted but not read in this overload.
        /// </summary>
        public void updateAccTransRP(RP BOmain, RPDtl1 BOdtl, bool isDocu, int iLine)
        {
            decimal dFinalExchange = 0;

            bool blnCreditBank = false;
            bool blnCreditDocu = false;
            bool blnCreditExch = false;

            // The gap between the document and paid A amounts becomes the exchange row; for
            // example nRPDtlAAmt 1000 and nRPDtlPayAAmt 980 give 20, while equal amounts give 0
            // and no exchange row is posted.
            dFinalExchange = BOdtl.nRPDtlAAmt - BOdtl.nRPDtlPayAAmt;

            // On a receipt the bank row's credit flag is true and the document row's false, and a
            // payment swaps them; the exchange flag then follows the gap's sign, so a receipt with
            // a gap of 20 sets it true while a payment with the same gap of 20 sets it false.
            if ((BOmain.isRPReceipt))
            {
                blnCreditBank = true;
                blnCreditDocu = false;
                // A gap of exactly zero lands on the true branch in both cases, which has no
                // effect because no exchange row is posted for zero.
                if (dFinalExchange < 0)
                    blnCreditExch = false;
                else
                    blnCreditExch = true;
            }
            else
            {
                blnCreditBank = false;
                blnCreditDocu = true;
                if (dFinalExchange > 0)
                    blnCreditExch = false;
                else
                    blnCreditExch = true;
            }

            // The link number starts as the RP reference; types IV, DN and CN switch it to the
            // detail's sRPDtlRef, types SI, SD and SC switch it to sRPDtlRefNum, and any other
            // type keeps the RP reference unchanged with no suffix added below.
            string sLinkNum = BOmain.sRPRef;
            // Source Document Type|-|Source Document ID
            if (BOdtl.sRPDtlType == "IV" || BOdtl.sRPDtlType == "DN" || BOdtl.sRPDtlType == "CN")
                sLinkNum = BOdtl.sRPDtlRef;
            else if (BOdtl.sRPDtlType == "SI" || BOdtl.sRPDtlType == "SD" || BOdtl.sRPDtlType == "SC")
                sLinkNum = BOdtl.sRPDtlRefNum;

            // Single quotes are doubled because both values are placed inside quoted literals in
            // the WHERE clauses built below; a null company code or reference becomes an empty
            // string before Replace runs, so Replace is never called on null.
            string sSafeCompany = (BOmain.sCompanyCode ?? "").Replace("'", "''");
            string sSafeRef = (BOdtl.sRPDtlRef ?? "").Replace("'", "''");

            // Each known type looks up its source record by company and sRPDtlRef and, if a row is
            // read, appends "|-|", a one-digit type marker from 1 to 6 and the record id; for
            // example reference INV001 with iIV_id 42 gives "INV001|-|142", because the digit and
            // id are joined with no separator. When nothing is found the link number stays without
            // a suffix.
            if (BOdtl.sRPDtlType == "IV")
            {
                IV BOiv = new IV(this.cnSQL);

                BOiv.WhereFilter = IV.WhereFilters.VALNOLIAWhereCustom;
                BOiv.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sSafeCompany + "' AND sIVNum = '" + sSafeRef + "'";
                // Only the first row returned is read, so if several records share the same number
                // the id of whichever row the query returns first is used.
                BOiv.Open(false);
                if (BOiv.Read())
                    sLinkNum = sLinkNum + "|-|1" + BOiv.iIV_id.ToString();
            }
            else if (BOdtl.sRPDtlType == "DN")
            {
                // DN, CN, SD and SC all query CD by sCDNum with the same filter text and differ
                // only in the marker digit appended, which is 2, 3, 5 and 6 respectively.
                CD BOcd = new CD(this.cnSQL);

                BOcd.WhereFilter = CD.WhereFilters.VALNOLIAWhereCustom;
                BOcd.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sSafeCompany + "' AND sCDNum = '" + sSafeRef + "'";
                BOcd.Open(false);
                if (BOcd.Read())
                    sLinkNum = sLinkNum + "|-|2" + BOcd.iCD_id.ToString();
            }
            else if (BOdtl.sRPDtlType == "CN")
            {
                CD BOcd = new CD(this.cnSQL);

                BOcd.WhereFilter = CD.WhereFilters.VALNOLIAWhereCustom;
                BOcd.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sSafeCompany + "' AND sCDNum = '" + sSafeRef + "'";
                BOcd.Open(false);
                if (BOcd.Read())
                    sLinkNum = sLinkNum + "|-|3" + BOcd.iCD_id.ToString();
            }
            else if (BOdtl.sRPDtlType == "SI")
            {
                SI BOsi = new SI(this.cnSQL);

                BOsi.WhereFilter = SI.WhereFilters.ISCDWhereCustom;
                BOsi.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sSafeCompany + "' AND sSINum = '" + sSafeRef + "'";
                BOsi.Open(false);
                // An SI detail is read from SI by its sSINum and, when found, gets the marker
                // digit 4 followed by iSI_id.
                if (BOsi.Read())
                    sLinkNum = sLinkNum + "|-|4" + BOsi.iSI_id.ToString();
            }
            else if (BOdtl.sRPDtlType == "SD")
            {
                CD BOcd = new CD(this.cnSQL);

                BOcd.WhereFilter = CD.WhereFilters.VALNOLIAWhereCustom;
                BOcd.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sSafeCompany + "' AND sCDNum = '" + sSafeRef + "'";
                BOcd.Open(false);
                if (BOcd.Read())
                    sLinkNum = sLinkNum + "|-|5" + BOcd.iCD_id.ToString();
            }
            else if (BOdtl.sRPDtlType == "SC")
            {
                CD BOcd = new CD(this.cnSQL);

                BOcd.WhereFilter = CD.WhereFilters.VALNOLIAWhereCustom;
                BOcd.VALNOLIAWhereCustom = "WHERE sCompanyCode = '" + sSafeCompany + "' AND sCDNum = '" + sSafeRef + "'";
                BOcd.Open(false);
                if (BOcd.Read())
                    sLinkNum = sLinkNum + "|-|6" + BOcd.iCD_id.ToString();
            }

            // Record down Bank Trans for Current Row
            addDsAccTrans(isDocu,
                        blnCreditBank,
                        BOmain.sRPChartBank,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOmain.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        BOdtl.sJobCode,
                        string.Empty,
                        string.Empty,
                        BOmain.nRPExchange,
                        0,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        BOdtl.sRPDtlRef,
                        BOdtl.sRPDtlRefNum,
                        "", "",
                        getRef10(DocType + "Bank"),
                        valuePolarity(BOdtl.nRPDtlPayTAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlPayAAmt, isDocu),
                        0, 0, 0, 0, 0, 0, 0,
                        "", "", "", "", "",
                        "", sLinkNum);

            // Record down Docu Trans for Middle Row
            addDsAccTrans(isDocu,
                        blnCreditDocu,
                        BOdtl.sChartCode,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOdtl.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        BOdtl.sJobCode,
                        string.Empty,
                        string.Empty,
                        BOdtl.nRPDtlExchange,
                        0,
                        "",
                        BOdtl.sRPDtlType,
                        BOdtl.sRPDtlRef,
                        "",
                        BOdtl.sRPDtlRefNum,
                        "", "", "", "",
                        "", getRef10(DocType + "Docu"),
                        valuePolarity(BOdtl.nRPDtlTAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlAAmt, isDocu),
                        0, 0, 0, 0, 0, 0, 0,
                        "", "", "", "", "",
                        "", sLinkNum);

            // Record down Exch Trans for Last Row
            if (dFinalExchange != 0)
            {
                // The same description text is used whichever side the exchange row falls on, and
                // it is reused for the GST row and its trimmed description below.
                string eDesc = "Realized Exchange Gain";
                // The exchange row is posted in the company currency at a fixed rate of 1 with the
                // absolute gap as both amounts, so direction comes only from blnCreditExch; on a
                // receipt a gap of -20 and a gap of 20 both post 20, on opposite sides.
                addDsAccTrans(isDocu,
                            blnCreditExch,
                            BOmain.sRPChartExchange,
                            BOmain.dtPostDate,
                            BOmain.dtRPDate,
                            BOmain.sRPNum,
                            BOmain.sBPCode,
                            BOmain.sRPName,
                            CurrentAccess.sCompanyCurrency,
                            BOmain.sRPRef,
                            string.Empty,
                            eDesc,
                            BOdtl.sJobCode,
                            string.Empty,
                            string.Empty,
                            1,
                            0,
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            getRef10(DocType + "Exchange"),
                            valuePolarity(Math.Abs(dFinalExchange), isDocu),
                            valuePolarity(Math.Abs(dFinalExchange), isDocu),
                            0, 0, 0, 0, 0, 0, 0,
                            "", "", "", "", "",
                            "", sLinkNum);

                // The GST row is added only when the RP has a non-empty layout code and the
                // company is GST registered; it uses sLayoutSize as its chart, sLayoutCode as its
                // tax code and for the tax code lookup, and carries sRPChartExchange in one of its
                // reference slots.
                if (BOmain.sLayoutCode != "" && CurrentAccess.isCompanyGstRegistered)
                {
                    // dGstAmtSGD equals the gap itself, so the amount columns and the GST columns
                    // of the row all carry the same absolute value, for example 20 in each for a
                    // gap of 20 or -20.
                    decimal dGstAmtSGD = dFinalExchange;

                    // The reference starts as the RP number and stays so for type AO; for every
                    // other type a payment uses the detail's sRPDtlRefNum and a receipt its
                    // sRPDtlRef, matching the two reference fields those sides fill.
                    string xRef = BOmain.sRPNum;

                    if (BOdtl.sRPDtlType != "AO")
                    {
                        if (BOmain.isRPReceipt == false)
                            xRef = BOdtl.sRPDtlRefNum;
                        else
                            xRef = BOdtl.sRPDtlRef;
                    }

                    // Either branch posts the row from the same argument list, so receipts and
                    // payments differ here only through xRef and blnCreditExch set earlier.
                    if (BOmain.isRPReceipt)
                    {
                        // drBP supplies the counterparty name and UEN and getBPCountry resolves a
                        // country from sBPCode, so drBP must already be loaded before this call or
                        // the column reads fail.
                        addDsAccTrans(isDocu,
                                    blnCreditExch,
                                    BOmain.sLayoutSize,
                                    BOmain.dtPostDate,
                                    BOmain.dtRPDate,
                                    BOmain.sRPNum,
                                    BOmain.sBPCode,
                                    BOmain.sRPName,
                                    CurrentAccess.sCompanyCurrency,
                                    BOmain.sRPRef,
                                    string.Empty,
                                    eDesc,
                                    BOdtl.sJobCode,
                                    BOmain.sLayoutCode,
                                    "",
                                    BOmain.nRPExchange,
                                    0,
                                    "",
                                    "",
                                    "",
                                    JALRABEXUtility.getTaxIrasCode(BOmain.sLayoutCode),
                                    "",
                                    "",
                                    "",
                                    "",
                                    "", BOmain.sRPChartExchange,
                                    getRef10(DocType + "Gst"),
                                    0, 0, 0,
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dGstAmtSGD), isDocu),
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dGstAmtSGD), isDocu),
                                    Convert.ToString(drBP["sBPName"]),
                                    Convert.ToString(drBP["sBPUEN"]),
                                    BOmain.dtRPDate,
                                    xRef,
                                    JALRABEXUtility.getBPCountry(BOmain.sBPCode),
                                    trimIAFDescription(eDesc),
                                    sLinkNum);
                    }
                    else
                    {
                        addDsAccTrans(isDocu,
                                    blnCreditExch,
                                    BOmain.sLayoutSize,
                                    BOmain.dtPostDate,
                                    BOmain.dtRPDate,
                                    BOmain.sRPNum,
                                    BOmain.sBPCode,
                                    BOmain.sRPName,
                                    CurrentAccess.sCompanyCurrency,
                                    BOmain.sRPRef,
                                    string.Empty,
                                    eDesc,
                                    BOdtl.sJobCode,
                                    BOmain.sLayoutCode,
                                    "",
                                    BOmain.nRPExchange,
                                    0,
                                    "",
                                    "",
                                    "",
                                    JALRABEXUtility.getTaxIrasCode(BOmain.sLayoutCode),
                                    "",
                                    "",
                                    "",
                                    "",
                                    "", BOmain.sRPChartExchange,
                                    getRef10(DocType + "Gst"),
                                    0, 0, 0,
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dGstAmtSGD), isDocu),
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dFinalExchange), isDocu),
                                    valuePolarity(Math.Abs(dGstAmtSGD), isDocu),
                                    Convert.ToString(drBP["sBPName"]),
                                    Convert.ToString(drBP["sBPUEN"]),
                                    BOmain.dtRPDate,
                                    xRef,
                                    JALRABEXUtility.getBPCountry(BOmain.sBPCode),
                                    trimIAFDescription(eDesc),
                                    sLinkNum);
                    }
                }
            }
        }

        /// <summary>
        /// Posts a miscellaneous detail line as three rows: bank with the totals, the detail chart
        /// with amount, GST and total columns, and the tax chart under sTaxCode. The tax row passes
        /// the GST columns where the misc row passes amounts and the amounts where it passes GST,
        /// so each row leads with its own posting amount. No exchange row is posted; every row uses
        /// BOmain's currency and rate, and iLine goes as text to the misc and tax rows.
        /// </summary>
        public void updateAccTransRP(RP BOmain, RPDtl2 BOdtl, bool isDocu, int iLine)
        {
            bool blnCreditBank;
            bool blnCreditMisc;
            bool blnCreditTax;
            string strCompany = BOdtl.sRPDtlCompany;
            string strUEN = BOdtl.sRPDtlUEN;
            string strCountry;

            // A receipt sets the bank flag true and the misc and tax flags false, and a payment
            // reverses all three; the country also differs, with a receipt converting sRPDtlPermit
            // through getCountryName and a payment passing sRPDtlPermit unchanged.
            if (BOmain.isRPReceipt)
            {
                blnCreditBank = true;
                blnCreditMisc = false;
                blnCreditTax = false;
                strCountry = JALRABEXUtility.getCountryName(BOdtl.sRPDtlPermit);
            }
            else
            {
                blnCreditBank = false;
                blnCreditMisc = true;
                blnCreditTax = true;
                strCountry = BOdtl.sRPDtlPermit;
            }

            // An empty invoice number falls back to the RP number; a null one is kept as is, since
            // only the empty string is tested.
            string sInvNum = BOdtl.sRPDtlInvoice;
            if (sInvNum == "")
                sInvNum = BOmain.sRPNum;

            // The detail date is a string; an empty value is replaced without being parsed because
            // the || stops at the first true test, and a parsed date before 1 January 2000 is also
            // replaced by the RP date, so a detail dated 31 December 1999 reports the RP date
            // instead.
            string dInvDate = BOdtl.dtRPDtlDate;
            if (dInvDate == "" || JALRABEXConvert.ToDateTime(BOdtl.dtRPDtlDate) < new DateTime(2000, 1, 1))
                dInvDate = BOmain.dtRPDate;

            // For RPs that are not miscellaneous, the company name and UEN come from drBP and
            // override the detail's own values; miscellaneous RPs keep what the detail holds.
            if (BOmain.isRPMisc == false)
            {
                strCompany = Convert.ToString(drBP["sBPName"]);
                strUEN = Convert.ToString(drBP["sBPUEN"]);
            }

            // Record down Bank Trans for Current Row
            addDsAccTrans(isDocu,
                        blnCreditBank,
                        BOmain.sRPChartBank,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOmain.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        BOdtl.sJobCode,
                        string.Empty,
                        string.Empty,
                        BOmain.nRPExchange,
                        0,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        getRef10(DocType + "Bank"),
                        valuePolarity(BOdtl.nRPDtlTTotal, isDocu),
                        valuePolarity(BOdtl.nRPDtlATotal, isDocu),
                        0, 0, 0, 0, 0, 0, 0,
                        "", "", "", "", "",
                        "", BOmain.sRPRef);

            // Record down Misc Trans for Middle Row
            addDsAccTrans(isDocu,
                        blnCreditMisc,
                        BOdtl.sChartCode,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOmain.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        BOdtl.sJobCode,
                        string.Empty,
                        string.Empty,
                        BOmain.nRPExchange,
                        0,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        getRef10(DocType + "Misc"),
                        valuePolarity(BOdtl.nRPDtlTAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlAAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlLAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlTGst, isDocu),
                        valuePolarity(BOdtl.nRPDtlAGst, isDocu),
                        valuePolarity(BOdtl.nRPDtlLGst, isDocu),
                        valuePolarity(BOdtl.nRPDtlTTotal, isDocu),
                        valuePolarity(BOdtl.nRPDtlATotal, isDocu),
                        valuePolarity(BOdtl.nRPDtlLTotal, isDocu),
                        strCompany,
                        strUEN,
                        dInvDate,
                        sInvNum,
                        strCountry,
                        trimIAFDescription(BOdtl.sRPDtlDescription),
                        BOmain.sRPRef,
                        iLine.ToString());

            // Record down Tax Trans for Last Row
            addDsAccTrans(isDocu,
                        blnCreditTax,
                        BOdtl.sRPChartTax,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOmain.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        BOdtl.sJobCode,
                        BOdtl.sTaxCode,
                        string.Empty,
                        BOmain.nRPExchange,
                        0,
                        "",
                        "",
                        "",
                        JALRABEXUtility.getTaxIrasCode(BOdtl.sTaxCode),
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        getRef10(DocType + "Gst"),
                        valuePolarity(BOdtl.nRPDtlTGst, isDocu),
                        valuePolarity(BOdtl.nRPDtlAGst, isDocu),
                        valuePolarity(BOdtl.nRPDtlLGst, isDocu),
                        valuePolarity(BOdtl.nRPDtlTAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlAAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlLAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlTTotal, isDocu),
                        valuePolarity(BOdtl.nRPDtlATotal, isDocu),
                        valuePolarity(BOdtl.nRPDtlLTotal, isDocu),
                        strCompany,
                        strUEN,
                        dInvDate,
                        sInvNum,
                        strCountry,
                        trimIAFDescription(BOdtl.sRPDtlDescription),
                        BOmain.sRPRef,
                        iLine.ToString());
        }

        /// <summary>
        /// Posts an RPDtl3 line as a bank row with the paid amounts, always with a false credit
        /// flag, and a row against the detail chart with the detail amounts, always with a true
        /// credit flag, whatever isRPReceipt says, plus an exchange row when the two A amounts
        /// differ. Both main rows use the "Bank" getRef10 key and BOmain's rate, and BOmain.sRPRef
        /// is the final argument of every row.
        /// </summary>
        public void updateAccTransRP(RP BOmain, RPDtl3 BOdtl, bool isDocu)
        {
            bool blnCreditExch;
            // The gap is paid minus detail here, the reverse order of the RPDtl1 overload; for
            // example nRPDtlPayAAmt 1050 and nRPDtlAAmt 1000 give 50, which sets the exchange flag
            // true, while 950 gives -50 and sets it false.
            decimal dFinalExchange = BOdtl.nRPDtlPayAAmt - BOdtl.nRPDtlAAmt;

            if (dFinalExchange < 0)
                blnCreditExch = false;
            else
                blnCreditExch = true;

            // Record down Bank Trans for Current Row as Debit
            addDsAccTrans(isDocu,
                        false,
                        BOmain.sRPChartBank,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOmain.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        BOmain.nRPExchange,
                        0,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        getRef10(DocType + "Bank"),
                        valuePolarity(BOdtl.nRPDtlPayTAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlPayAAmt, isDocu),
                        0, 0, 0, 0, 0, 0, 0,
                        "", "", "", "", "",
                        "", BOmain.sRPRef);

            // Record down Bank Trans for Current Row as Credit
            addDsAccTrans(isDocu,
                        true,
                        BOdtl.sChartCode,
                        BOmain.dtPostDate,
                        BOmain.dtRPDate,
                        BOmain.sRPNum,
                        BOmain.sBPCode,
                        BOmain.sRPName,
                        BOdtl.sCurrencyCode,
                        BOmain.sRPRef,
                        string.Empty,
                        BOdtl.sRPDtlDescription,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        BOmain.nRPExchange,
                        0,
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        "",
                        getRef10(DocType + "Bank"),
                        valuePolarity(BOdtl.nRPDtlTAmt, isDocu),
                        valuePolarity(BOdtl.nRPDtlAAmt, isDocu),
                        0, 0, 0, 0, 0, 0, 0,
                        "", "", "", "", "",
                        "", BOmain.sRPRef);

            // Unlike the RPDtl1 exchange row, this one carries BOmain.nRPExchange as its rate and
            // the detail description rather than fixed text, though its currency is still the
            // company currency and both amounts are the absolute gap.
            if (dFinalExchange != 0)
            {
                // Record down Exch Trans for Last Row
                addDsAccTrans(isDocu,
                            blnCreditExch,
                            BOmain.sRPChartExchange,
                            BOmain.dtPostDate,
                            BOmain.dtRPDate,
                            BOmain.sRPNum,
                            BOmain.sBPCode,
                            BOmain.sRPName,
                            CurrentAccess.sCompanyCurrency,
                            BOmain.sRPRef,
                            string.Empty,
                            BOdtl.sRPDtlDescription,
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            BOmain.nRPExchange,
                            0,
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            getRef10(DocType + "Exchange"),
                            valuePolarity(Math.Abs(dFinalExchange), isDocu),
                            valuePolarity(Math.Abs(dFinalExchange), isDocu),
                            0, 0, 0, 0, 0, 0, 0,
                            "", "", "", "", "",
                            "", BOmain.sRPRef);
            }
        }

        #endregion RP
    }
}
