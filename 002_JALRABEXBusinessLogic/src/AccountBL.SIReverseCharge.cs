/*
 * Posts the ledger entries for supplier invoice lines through addDsAccTrans, once for
 * reverse-charge lines and once for opening balances. For a reverse-charge line,
 * updateAccTransSIForReverseCharge writes a credit-chart entry and a debit-chart entry from the
 * line's own amounts. It then works out the tax again from the reverse input tax code, in the
 * invoice, company and GST currencies. It posts that tax twice, on an input tax chart and on an
 * output tax chart, with equal amounts. The updateAccTransOpenSI overloads write the two sides of
 * an opening invoice, one per line for the credit side and one overall for the debit side. Calls
 * read the class's drBP row and DocType, so these must be set before posting.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
    {
    #region R7.7.0.1 Reverse Charge - Purchase Invoice - Start
        #region updateAccTransSIForReverseCharge
            public void updateAccTransSIForReverseCharge(SI BOmain, SIDtl BOdtl, Boolean isDocu, Int32 iLine, String sCurrencyCode, bool isSIInclusive, DateTime dtSIDate, Decimal nSIExchange)
            {
                // Remark lines carry no amounts, so they post nothing.
                if (BOdtl.isSIItemRemark) return;

                // Fallback for the user number: the supplier reference when set, else the invoice
                // number.
                String sUserNum = BOmain.sSIRef;
                if (BOmain.sSIRef == "") sUserNum = BOmain.sSINum;

            #region Transactions
                // Credit-side entry on the line's credit chart, using only the line totals in the
                // transaction and A columns. The last reference joins the supplier ref, the text
                // "|-|", a literal "4" and the invoice id with no separator; for example, ref "R1"
                // and id 25 give "R1|-|425".
                addDsAccTrans(isDocu, false, BOdtl.sSIChartCredit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum,
                    BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sSIRef,
                    BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange,
                    valuePolarity(-BOdtl.nSIDtlQty, isDocu), BOmain.sEmployeeCode, DocType, BOmain.sSINum, "", BOmain.sSIRef, "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "",
                    getRef10("SICredit"),
                    valuePolarity(BOdtl.nSIDtlTTotal, isDocu),
                    valuePolarity(BOdtl.nSIDtlATotal, isDocu),
                    0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSIRef + "|-|" + "4" + BOmain.iSI_id
                );

                // Debit-side entry on the line's debit chart, carrying amount, GST and total for
                // the T, A and L columns as stored on the line. The partner name and UEN come from
                // drBP, which must already hold a row with those columns or this call throws.
                addDsAccTrans(isDocu, true, BOdtl.sSIChartDebit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum,
                    BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sSIRef,
                    BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange,
                    valuePolarity(-BOdtl.nSIDtlQty, isDocu), BOmain.sEmployeeCode, "", "", "", BOmain.sSIRef, BOdtl.sSIDtlRefNum, "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "",
                    getRef10("SIDebit"),
                    valuePolarity(BOdtl.nSIDtlTAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlAAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlLAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlTGst, isDocu),
                    valuePolarity(BOdtl.nSIDtlAGst, isDocu),
                    valuePolarity(BOdtl.nSIDtlLGst, isDocu),
                    valuePolarity(BOdtl.nSIDtlTTotal, isDocu),
                    valuePolarity(BOdtl.nSIDtlATotal, isDocu),
                    valuePolarity(BOdtl.nSIDtlLTotal, isDocu),
                    drBP["sBPName"].ToString(), drBP["sBPUEN"].ToString(), BOmain.dtSIDate, sUserNum, BOdtl.sSIDtlPermit,
                    trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|" + "4" + BOmain.iSI_id, iLine.ToString()
                );

                // Derives the reverse input and reverse output tax codes from the line's tax code
                // and looks up each rate. Both tax entries below use these codes rather than the
                // line's original code.
                String sTaxCode = JALRABEXUtility.getReverseInputTax(BOdtl.sTaxCode);
                Decimal decimal_sTaxCode = JALRABEXUtility.getTaxPercentage(sTaxCode);
                String sTaxCode_outputType = JALRABEXUtility.getReverseOutputTax(BOdtl.sTaxCode);
                Decimal decimal_sTaxCode_outputType = JALRABEXUtility.getTaxPercentage(sTaxCode_outputType);
                // Rounding for the tax figures uses the decimal places of the sCurrencyCode
                // argument, not of BOmain.sCurrencyCode.
                Int32 iDecimalPlaces = JALRABEXUtility.getDecimalPlace(sCurrencyCode);
                Decimal nTotal;
                Decimal nGst;
                Decimal nAmt;
                // For tax-inclusive invoices, the GST is extracted from the line total and the net
                // amount is derived from the two. Otherwise GST is computed on the net amount and
                // added to give the total. For example, if calculateTGst yields 9 on an amount of
                // 100, the total becomes 109.
                if (isSIInclusive)
                {
                    nTotal = BOdtl.nSIDtlTTotal;
                    nGst = JALRABEXUtility.calculateTGst(isSIInclusive, nTotal, sTaxCode, iDecimalPlaces);
                    nAmt = JALRABEXUtility.calculateTAmt(nTotal, nGst, iDecimalPlaces);
                }
                else
                {
                    nAmt = BOdtl.nSIDtlTAmt;
                    nGst = JALRABEXUtility.calculateTGst(isSIInclusive, nAmt, sTaxCode, iDecimalPlaces);
                    nTotal = JALRABEXUtility.calculateTotal(nAmt, nGst, iDecimalPlaces);
                }
                // The local figures start as the transaction figures and stay so when the invoice
                // is already in the company currency.
                Decimal nTgst = nGst;
                Decimal nLTotal = nTotal;
                Decimal nLAmt = JALRABEXConvert.ToDecimal(nAmt);
                Decimal nLGst = JALRABEXConvert.ToDecimal(nTgst);
                // Foreign-currency invoices convert amount and GST separately to the company
                // currency, using the invoice's exchange rate and date.
                if (sCurrencyCode != CurrentAccess.sCompanyCurrency)
                {
                    nLAmt = JALRABEXUtility.convertAmountToAccountCurrency(sCurrencyCode, dtSIDate, nSIExchange, nLAmt);
                    nLGst = JALRABEXUtility.convertAmountToAccountCurrency(sCurrencyCode, dtSIDate, nSIExchange, nLGst);
                }
                // Local total is re-summed from the converted parts at the company currency's
                // precision, rather than converting the transaction total. This keeps amount plus
                // GST equal to the total after rounding.
                Decimal nLGstAmt = JALRABEXUtility.calculateTotal(nLAmt, nLGst, JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency));
                Decimal nAgst = nLGst;
                Decimal nALTotal = nLGstAmt;
                // Precision of the GST reporting currency, used when summing the GST-currency
                // total.
                Int32 iDecimalPlace = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
                Decimal nSgst;
                nSgst = 0;
                Decimal nSLTotal;
                nSLTotal = 0;

                // ADDITIONAL CURRENCY FOR GST - BEGIN
                if (!CurrentAccess.isCompanyGstRegistered)
                {
                    // Companies not registered for GST post zero in the GST-currency columns.
                    nSgst = 0;
                    nSLTotal = 0;
                }
                else
                {
                    // If any GST-currency lookup or conversion throws, the error is passed on
                    // to the caller and the tax entries are not posted.
                    try
                    {
                        Decimal amount_in_gst_currency = 0;
                        Decimal gst_in_gst_currency = 0;
                        Decimal total_in_gst_currency;
                        // If the invoice is already in the GST currency, the transaction figures
                        // are used unchanged.
                        if (sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                        {
                            amount_in_gst_currency = JALRABEXConvert.ToDecimal(nAmt);
                            gst_in_gst_currency = JALRABEXConvert.ToDecimal(nGst);
                        }
                        else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                        {
                            amount_in_gst_currency = JALRABEXConvert.ToDecimal(nLAmt);
                            gst_in_gst_currency = JALRABEXConvert.ToDecimal(nLGst);
                        }
                        else
                        {
                            // Otherwise, the local figures are converted from the company currency
                            // into the GST currency, at that currency's rate on the invoice date.
                            Decimal gst_rate = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtSIDate);
                            amount_in_gst_currency = JALRABEXConvert.ToDecimal(nLAmt);
                            gst_in_gst_currency = JALRABEXConvert.ToDecimal(nLGst);
                            amount_in_gst_currency = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtSIDate, gst_rate, amount_in_gst_currency);
                            gst_in_gst_currency = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtSIDate, gst_rate, gst_in_gst_currency);
                        }
                        // GST-currency total is summed from its parts at the GST currency's
                        // precision. Only the GST and this total are kept; the net amount is not
                        // carried further.
                        total_in_gst_currency = JALRABEXUtility.calculateTotal(amount_in_gst_currency, gst_in_gst_currency, iDecimalPlace);
                        nSgst = gst_in_gst_currency;
                        nSLTotal = total_in_gst_currency;
                    }
                    catch { throw; };
                }
                // ADDITIONAL CURRENCY FOR GST - END

                String sTaxChartCode = JALRABEXUtility.getTaxChartCode(sTaxCode, BOdtl.sSIChartDebit);
                // Input-tax entry, flagged like the debit-side entry, on the chart resolved from
                // the reverse input tax code and the line's debit chart. It carries the recomputed
                // GST and totals in the first and last three amount slots. The middle three slots
                // hold the line's stored net amounts, not the recomputed ones.
                addDsAccTrans(isDocu, true, sTaxChartCode, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum,
                    BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sSIRef,
                    BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, sTaxCode, BOmain.dtSIDueDate, BOmain.nSIExchange,
                    0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sTaxCode), BOmain.sSIRef, "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sSIChartDebit,
                    getRef10("SIGst"),
                    valuePolarity(nTgst, isDocu),
                    valuePolarity(nAgst, isDocu),
                    valuePolarity(nSgst, isDocu),
                    valuePolarity(BOdtl.nSIDtlTAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlAAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlLAmt, isDocu),
                    valuePolarity(nLTotal, isDocu),
                    valuePolarity(nALTotal, isDocu),
                    valuePolarity(nSLTotal, isDocu),
                    drBP["sBPName"].ToString(), drBP["sBPUEN"].ToString(), BOmain.dtSIDate, sUserNum, BOdtl.sSIDtlPermit,
                    trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|" + "4" + BOmain.iSI_id, iLine.ToString()
                );

                // Output-tax entry with the same amounts as the input-tax entry but the opposite
                // flag, so the two mirror each other. Only the tax code, its chart and its IRAS
                // code differ.
                String sTaxChartCode_outputType = JALRABEXUtility.getTaxChartCode(sTaxCode_outputType, BOdtl.sSIChartDebit);
                addDsAccTrans(isDocu, false, sTaxChartCode_outputType, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum,
                    BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sSIRef,
                    BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, sTaxCode_outputType, BOmain.dtSIDueDate, BOmain.nSIExchange,
                    0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sTaxCode_outputType), BOmain.sSIRef, "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sSIChartDebit,
                    getRef10("SIGst"),
                    valuePolarity(nTgst, isDocu),
                    valuePolarity(nAgst, isDocu),
                    valuePolarity(nSgst, isDocu),
                    valuePolarity(BOdtl.nSIDtlTAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlAAmt, isDocu),
                    valuePolarity(BOdtl.nSIDtlLAmt, isDocu),
                    valuePolarity(nLTotal, isDocu),
                    valuePolarity(nALTotal, isDocu),
                    valuePolarity(nSLTotal, isDocu),
                    drBP["sBPName"].ToString(), drBP["sBPUEN"].ToString(), BOmain.dtSIDate, sUserNum, BOdtl.sSIDtlPermit,
                    trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|" + "4" + BOmain.iSI_id, iLine.ToString()
                );
            #endregion Transactions

            }
        #endregion updateAccTransSIForReverseCharge
    #endregion R7.7.0.1 Reverse Charge - Purchase Invoice - End

        #region updateAccTransOpenSI

        /// <summary>
        /// Credit side of an opening invoice, posted per line to the header's credit chart with the
        /// line totals. The description is fixed, and the last reference is the bare supplier ref
        /// without the id suffix used above.
        /// </summary>
        public void updateAccTransOpenSI(SI BOmain, SIDtl BOdtl, Boolean isDocu)
        {
            addDsAccTrans(isDocu, false, BOmain.sSIChartCredit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum,
                BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sSIRef,
                BOdtl.sItemCode, "Opening Purchase Invoice", BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange,
                0, BOmain.sEmployeeCode, DocType, BOmain.sSINum, "", BOmain.sSIRef, "", "", "", "", "", getRef10("OSCredit"),
                valuePolarity(BOdtl.nSIDtlTTotal, isDocu),
                valuePolarity(BOdtl.nSIDtlATotal, isDocu),
                0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSIRef
            );
        }

        /// <summary>
        /// Debit side of an opening invoice, posted once with caller-supplied amounts to the
        /// header's debit chart. It has no item, job, quantity or partner details, so the caller
        /// must pass amounts that balance the credit entries.
        /// </summary>
        public void updateAccTransOpenSI(SI BOmain, Decimal nTAmt, Decimal nAAmt, Boolean isDocu)
        {

            addDsAccTrans(isDocu, true, BOmain.sSIChartDebit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum,
                BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sSIRef,
                "", "Opening Purchase Invoice", "", "", BOmain.dtSIDueDate, BOmain.nSIExchange,
                0, BOmain.sEmployeeCode, "", "", "", BOmain.sSIRef, "", "", "", "", "", getRef10("OSDebit"),
                valuePolarity(nTAmt, isDocu),
                valuePolarity(nAAmt, isDocu),
                0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSIRef
            );

        }
        #endregion updateAccTransOpenSI
    }
}
