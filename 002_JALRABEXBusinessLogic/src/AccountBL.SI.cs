/*
 * Turns one sales-invoice detail line into account-transaction rows by calling addDsAccTrans
 * several times, with every posted amount passed through valuePolarity together with isDocu.
 * updateAccTransSI posts a credit to the line's credit chart, a debit to its debit chart and an
 * entry to its tax chart. updateAccTransSIForPrescribedTax posts the same credit and debit but
 * replaces the tax-chart entry with a pair: a debit on the prescribed input tax's chart and a
 * credit on the prescribed output tax's chart. Both entries in that pair carry tax and totals
 * recomputed at the input tax's rate in transaction, account and local GST currency. Both methods
 * read the shared members drBP and DocType, so drBP must hold a row with sBPName and sBPUEN before
 * either is called.
 */
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;
using System;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
    {
        /// <summary>
        /// Posts the three entries for one line; iLine is turned into a string and attached to the
        /// debit and tax entries but not to the credit.
        /// </summary>
        public void updateAccTransSI(SI BOmain, SIDtl BOdtl, bool isDocu, int iLine)
        {
            // Remark lines add no rows, so none of the three postings below run for them.
            if (BOdtl.isSIItemRemark) return;
            string strRef = BOmain.sSIRef;
            // strRef falls back to the invoice number when the reference is empty, e.g. sSIRef ""
            // and sSINum "SI001" give strRef "SI001". It feeds only the debit and tax entries,
            // while the plain sSIRef is still passed in the reference slots.
            if (BOmain.sSIRef == "") strRef = BOmain.sSINum;
            // Credit entry on the credit chart: the second argument is false here and true for the
            // other two postings. Quantity is negated before valuePolarity, only the transaction
            // and account totals are set, and the remaining amount slots stay zero. DocType and
            // the invoice number go only into this entry. The last argument joins reference and
            // id, e.g. sSIRef "R1" and iSI_id 57 give "R1|-|457".
            addDsAccTrans(isDocu, false, BOdtl.sSIChartCredit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                    BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange, valuePolarity(-BOdtl.nSIDtlQty, isDocu), BOmain.sEmployeeCode, DocType, BOmain.sSINum, "", BOmain.sSIRef, "",
                    "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("SICredit"), valuePolarity(BOdtl.nSIDtlTTotal, isDocu), valuePolarity(BOdtl.nSIDtlATotal, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSIRef + "|-|4" + BOmain.iSI_id);
            // Debit entry carries the full breakdown of net, GST and total in transaction, account
            // and local terms. It also records the partner name and UEN from drBP, the line's
            // reference number and permit, and the description trimmed by trimIAFDescription.
            addDsAccTrans(isDocu, true, BOdtl.sSIChartDebit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                    BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange, valuePolarity(-BOdtl.nSIDtlQty, isDocu), BOmain.sEmployeeCode, "", "", "", BOmain.sSIRef, BOdtl.sSIDtlRefNum,
                    "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("SIDebit"), valuePolarity(BOdtl.nSIDtlTAmt, isDocu), valuePolarity(BOdtl.nSIDtlAAmt, isDocu), valuePolarity(BOdtl.nSIDtlLAmt, isDocu), valuePolarity(BOdtl.nSIDtlTGst, isDocu),
                    valuePolarity(BOdtl.nSIDtlAGst, isDocu), valuePolarity(BOdtl.nSIDtlLGst, isDocu), valuePolarity(BOdtl.nSIDtlTTotal, isDocu), valuePolarity(BOdtl.nSIDtlATotal, isDocu), valuePolarity(BOdtl.nSIDtlLTotal, isDocu), drBP["sBPName"] + "", drBP["sBPUEN"] + "",
                    BOmain.dtSIDate, strRef, BOdtl.sSIDtlPermit, trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|4" + BOmain.iSI_id, iLine + "");
            // Tax-chart entry: quantity is zero, and the line's tax code and the code from
            // getTaxIrasCode are recorded. The debit chart is passed as a cross-reference, and the
            // GST amounts come ahead of the net amounts, the reverse of the debit entry's order.
            addDsAccTrans(isDocu, true, BOdtl.sSIChartTax, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                    BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, BOdtl.sTaxCode, BOmain.dtSIDueDate, BOmain.nSIExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(BOdtl.sTaxCode), BOmain.sSIRef,
                    "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sSIChartDebit, getRef10("SIGst"), valuePolarity(BOdtl.nSIDtlTGst, isDocu), valuePolarity(BOdtl.nSIDtlAGst, isDocu), valuePolarity(BOdtl.nSIDtlLGst, isDocu),
                    valuePolarity(BOdtl.nSIDtlTAmt, isDocu), valuePolarity(BOdtl.nSIDtlAAmt, isDocu), valuePolarity(BOdtl.nSIDtlLAmt, isDocu), valuePolarity(BOdtl.nSIDtlTTotal, isDocu), valuePolarity(BOdtl.nSIDtlATotal, isDocu), valuePolarity(BOdtl.nSIDtlLTotal, isDocu),
                    drBP["sBPName"] + "", drBP["sBPUEN"] + "", BOmain.dtSIDate, strRef, BOdtl.sSIDtlPermit, trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|4" + BOmain.iSI_id, iLine + "");
        }

        /// <summary>
        /// Used for lines whose tax code maps to prescribed input and output taxes. The
        /// recomputation is driven by the sCurrencyCode, isSIInclusive, dtSIDate and nSIExchange
        /// parameters, while the posted header fields still come from BOmain. If the two sets
        /// describe different currencies or rates, the posted amounts will not match the header.
        /// </summary>
        public void updateAccTransSIForPrescribedTax(SI BOmain, SIDtl BOdtl, bool isDocu, int iLine, string sCurrencyCode, bool isSIInclusive, DateTime dtSIDate, decimal nSIExchange)
        {
            // Same early exit as updateAccTransSI: remark lines post nothing, including the
            // prescribed-tax pair.
            if (BOdtl.isSIItemRemark) return;
            string strRef = BOmain.sSIRef;
            if (BOmain.sSIRef == "") strRef = BOmain.sSINum;
            // The credit and debit entries are identical to those in updateAccTransSI; only the
            // tax posting differs.
            addDsAccTrans(isDocu, false, BOdtl.sSIChartCredit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                    BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange, valuePolarity(-BOdtl.nSIDtlQty, isDocu), BOmain.sEmployeeCode, DocType, BOmain.sSINum, "", BOmain.sSIRef, "",
                    "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("SICredit"), valuePolarity(BOdtl.nSIDtlTTotal, isDocu), valuePolarity(BOdtl.nSIDtlATotal, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSIRef + "|-|4" + BOmain.iSI_id);
            addDsAccTrans(isDocu, true, BOdtl.sSIChartDebit, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                    BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, "", BOmain.dtSIDueDate, BOmain.nSIExchange, valuePolarity(-BOdtl.nSIDtlQty, isDocu), BOmain.sEmployeeCode, "", "", "", BOmain.sSIRef, BOdtl.sSIDtlRefNum,
                    "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10("SIDebit"), valuePolarity(BOdtl.nSIDtlTAmt, isDocu), valuePolarity(BOdtl.nSIDtlAAmt, isDocu), valuePolarity(BOdtl.nSIDtlLAmt, isDocu), valuePolarity(BOdtl.nSIDtlTGst, isDocu),
                    valuePolarity(BOdtl.nSIDtlAGst, isDocu), valuePolarity(BOdtl.nSIDtlLGst, isDocu), valuePolarity(BOdtl.nSIDtlTTotal, isDocu), valuePolarity(BOdtl.nSIDtlATotal, isDocu), valuePolarity(BOdtl.nSIDtlLTotal, isDocu), drBP["sBPName"] + "", drBP["sBPUEN"] + "",
                    BOmain.dtSIDate, strRef, BOdtl.sSIDtlPermit, trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|4" + BOmain.iSI_id, iLine + "");
            #region ADD Prescribed Tax
            // Both prescribed codes derive from the line's own tax code. All tax amounts below are
            // computed with the input code only; the output code supplies just the chart, tax code
            // and reporting code of the final credit entry.
            string sPrescribedTaxInput = JALRABEXUtility.getPrescribedInputTax(BOdtl.sTaxCode);
            decimal nPrescribedTaxPercentageInput = JALRABEXUtility.getTaxPercentage(sPrescribedTaxInput);
            string sPrescribedTaxOutput = JALRABEXUtility.getPrescribedOutputTax(BOdtl.sTaxCode);
            decimal nPrescribedTaxPercentageOutput = JALRABEXUtility.getTaxPercentage(sPrescribedTaxOutput);
            // Transaction-currency figures round to the decimal places of the parameter currency.
            int iDecimalPlace = JALRABEXUtility.getDecimalPlace(sCurrencyCode);
            decimal nUpdatedTGst = 0;
            decimal nUpdatedTAmt = 0;
            decimal nUpdatedTTotal = 0;
            // Inclusive lines keep the line's transaction total, extract tax from it and derive
            // net from total and tax. Exclusive lines keep the net and compute tax on it, then
            // build the total. Either way one original figure is held and the other two are
            // rebuilt at the prescribed input rate.
            if (isSIInclusive)
            {
                nUpdatedTTotal = BOdtl.nSIDtlTTotal;
                nUpdatedTGst = JALRABEXUtility.calculateTGst(isSIInclusive, nUpdatedTTotal, sPrescribedTaxInput, iDecimalPlace);
                nUpdatedTAmt = JALRABEXUtility.calculateTAmt(nUpdatedTTotal, nUpdatedTGst, iDecimalPlace);
            }
            else
            {
                nUpdatedTAmt = BOdtl.nSIDtlTAmt;
                nUpdatedTGst = JALRABEXUtility.calculateTGst(isSIInclusive, nUpdatedTAmt, sPrescribedTaxInput, iDecimalPlace);
                nUpdatedTTotal = JALRABEXUtility.calculateTotal(nUpdatedTAmt, nUpdatedTGst, iDecimalPlace);
            }
            decimal updatedTGst = nUpdatedTGst;
            decimal updatedTTotal = nUpdatedTTotal;
            // Account figures start as copies of the transaction figures and stay that way when
            // the document is already in company currency.
            decimal nUpdatedAAmt = JALRABEXConvert.ToDecimal(nUpdatedTAmt);
            decimal nUpdatedAGst = JALRABEXConvert.ToDecimal(updatedTGst);
            //If Exchange Rate is used
            if (sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                // Net and tax are converted with the rate passed in as nSIExchange at dtSIDate.
                nUpdatedAAmt = JALRABEXUtility.convertAmountToAccountCurrency(sCurrencyCode, dtSIDate, nSIExchange, nUpdatedAAmt);
                nUpdatedAGst = JALRABEXUtility.convertAmountToAccountCurrency(sCurrencyCode, dtSIDate, nSIExchange, nUpdatedAGst);
            }
            // The account total is rebuilt from the converted net and tax rather than converted
            // itself, so it always equals their sum at the company currency's decimal places.
            decimal nUpdatedATotal = JALRABEXUtility.calculateTotal(nUpdatedAAmt, nUpdatedAGst, JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency));
            decimal updatedAGst = nUpdatedAGst;
            decimal updatedATotal = nUpdatedATotal;
            // Local figures round to the decimal places of the company's GST currency, which may
            // differ from both the document and company currency.
            int iDecimalPlaceLocal = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
            decimal nUpdatedLGst, nUpdatedLTotal;
            nUpdatedLGst = nUpdatedLTotal = 0;
            // An unregistered company posts zero local GST and zero local total on both prescribed
            // entries.
            if (!CurrentAccess.isCompanyGstRegistered)
            {
                //If not registered no need to Calculate
                nUpdatedLGst = 0;
                nUpdatedLTotal = 0;
            }
            else
            {
                #region Calculate Local
                // Any exception from the lookups or conversions in this block is passed on to the
                // caller, so no entries post with a local GST and total left at zero.
                try
                {
                    decimal nUpdatedLAmtX, nUpdatedLGstX;
                    nUpdatedLAmtX = nUpdatedLGstX = 0;
                    // Three cases pick the local source. A document already in GST currency reuses
                    // the transaction figures. When company and GST currency match, the converted
                    // account figures are reused. Otherwise the account figures are converted
                    // again from company currency into GST currency. E.g. a USD invoice for a
                    // company whose currency and GST currency are both SGD takes the middle path.
                    if (sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                    {
                        nUpdatedLAmtX = JALRABEXConvert.ToDecimal(nUpdatedTAmt);
                        nUpdatedLGstX = JALRABEXConvert.ToDecimal(nUpdatedTGst);
                    }
                    else
                    {
                        if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                        {
                            // OK to use Document Currency Converted
                            nUpdatedLAmtX = JALRABEXConvert.ToDecimal(nUpdatedAAmt);
                            nUpdatedLGstX = JALRABEXConvert.ToDecimal(nUpdatedAGst);
                        }
                        else
                        {
                            // Forced to New Convert
                            decimal nNewExchangeRate = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtSIDate);
                            // The rate for this conversion is looked up for the GST currency at
                            // dtSIDate instead of reusing nSIExchange, which serves the conversion
                            // into account currency above.
                            nUpdatedLAmtX = JALRABEXConvert.ToDecimal(nUpdatedAAmt);
                            nUpdatedLGstX = JALRABEXConvert.ToDecimal(nUpdatedAGst);
                            nUpdatedLAmtX = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtSIDate, nNewExchangeRate, nUpdatedLAmtX);
                            nUpdatedLGstX = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtSIDate, nNewExchangeRate, nUpdatedLGstX);
                        }
                    }
                    // Rounded to the decimal places of the local tax currency (iDecimalPlaceLocal).
                    decimal nUpdatedLTotalX = JALRABEXUtility.calculateTotal(nUpdatedLAmtX, nUpdatedLGstX, iDecimalPlaceLocal);
                    // Local GST and total are set only after both have been computed inside the
                    // try block.
                    nUpdatedLGst = nUpdatedLGstX;
                    nUpdatedLTotal = nUpdatedLTotalX;
                }
                catch { throw; }
                #endregion
            }
            decimal updatedLGst = nUpdatedLGst;
            decimal updatedLTotal = nUpdatedLTotal;
            // The input-tax chart comes from getTaxChartCode, with the line's debit chart passed
            // as its second argument.
            string sChartCode = JALRABEXUtility.getTaxChartCode(sPrescribedTaxInput, BOdtl.sSIChartDebit);
            // Debit side of the prescribed pair. The tax figures and the three totals are the
            // recomputed values, while the net slots still carry the line's original nSIDtlTAmt,
            // nSIDtlAAmt and nSIDtlLAmt.
            addDsAccTrans(isDocu, true, sChartCode, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                       BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, sPrescribedTaxInput, BOmain.dtSIDueDate, BOmain.nSIExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sPrescribedTaxInput), BOmain.sSIRef,
                       "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sSIChartDebit, getRef10("SIGst"), valuePolarity(updatedTGst, isDocu), valuePolarity(updatedAGst, isDocu), valuePolarity(updatedLGst, isDocu),
                       valuePolarity(BOdtl.nSIDtlTAmt, isDocu), valuePolarity(BOdtl.nSIDtlAAmt, isDocu), valuePolarity(BOdtl.nSIDtlLAmt, isDocu), valuePolarity(updatedTTotal, isDocu), valuePolarity(updatedATotal, isDocu), valuePolarity(updatedLTotal, isDocu),
                       drBP["sBPName"] + "", drBP["sBPUEN"] + "", BOmain.dtSIDate, strRef, BOdtl.sSIDtlPermit, trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|4" + BOmain.iSI_id, iLine + "");

            // The credit side mirrors the debit with the same amounts. It differs only in the
            // second argument and in the chart, tax code and reporting code taken from the output
            // tax, so the two entries carry equal amounts.
            sChartCode = JALRABEXUtility.getTaxChartCode(sPrescribedTaxOutput, BOdtl.sSIChartDebit);
            addDsAccTrans(isDocu, false, sChartCode, BOmain.dtPostDate, BOmain.dtSIDate, BOmain.sSINum, BOmain.sBPCode, "", BOmain.sCurrencyCode,
                       BOmain.sSIRef, BOdtl.sItemCode, BOdtl.sSIDtlDescription, BOdtl.sJobCode, sPrescribedTaxOutput, BOmain.dtSIDueDate, BOmain.nSIExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sPrescribedTaxOutput), BOmain.sSIRef,
                       "", "", "", generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sSIChartDebit, getRef10("SIGst"), valuePolarity(updatedTGst, isDocu), valuePolarity(updatedAGst, isDocu), valuePolarity(updatedLGst, isDocu),
                       valuePolarity(BOdtl.nSIDtlTAmt, isDocu), valuePolarity(BOdtl.nSIDtlAAmt, isDocu), valuePolarity(BOdtl.nSIDtlLAmt, isDocu), valuePolarity(updatedTTotal, isDocu), valuePolarity(updatedATotal, isDocu), valuePolarity(updatedLTotal, isDocu),
                       drBP["sBPName"] + "", drBP["sBPUEN"] + "", BOmain.dtSIDate, strRef, BOdtl.sSIDtlPermit, trimIAFDescription(BOdtl.sSIDtlDescription), BOmain.sSIRef + "|-|4" + BOmain.iSI_id, iLine + "");
            #endregion
        }
    }
}
