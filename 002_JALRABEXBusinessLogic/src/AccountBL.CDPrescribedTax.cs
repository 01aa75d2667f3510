/*
 * Posts the accounting entries for one line of a CD document that uses prescribed tax, for the DN,
 * CN, SD and SC document types. The method builds reference keys and a country name from the
 * header and line. It then recomputes the line's tax at the prescribed input rate in the document
 * currency and converts amount and tax to the company currency. From those figures it calls
 * addDsAccTrans for a debit-chart and credit-chart pair plus two tax legs. The class field DocType
 * picks the flag pattern of every posting, drBP must already hold a row with sBPName and sBPUEN,
 * and inventory lines on DN and CN also get a stock and cost pair.
 */
using System;

using JALRABEX.Utility;
using JALRABEX.BusinessLayer;

using System.Data.SqlClient;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
        {
        /// <summary>
        /// Called once per detail line. iLine is passed as text as the last argument on the richer
        /// postings. isSIInclusive chooses whether the line total or its net amount is the starting
        /// figure, and dtSIDate with nSIExchange drive conversion to company currency. The result
        /// of the method is only the addDsAccTrans calls it makes.
        /// </summary>
        public void updateAccTransCDForPrescribedTax(CD BOmain, CDDtl BOdtl, Boolean isDocu, int iLine, string sCurrencyCode, bool isSIInclusive, DateTime dtSIDate, decimal nSIExchange)
        {

            if (BOdtl.isCDItemRemark)   // if remark, no accounting, if not remark, there is account
                return;

            string sCtryName = "";
            string sDocRef2 = "", sCDNum1With2nd0, sCDNum1With2nd;

            // The digit prefixes the CD id in the composite key built below, so a DN with id 12
            // yields "212" after the separator. Any other DocType leaves it empty, and the switch
            // further down then posts nothing.
            if (DocType == "DN")
                sDocRef2 = "2";
            else if (DocType == "CN")
                sDocRef2 = "3";
            else if (DocType == "SD")
                sDocRef2 = "5";
            else if (DocType == "SC")
                sDocRef2 = "6";

            // Debit and credit notes take the country from the partner's location code; SD and SC
            // take it from the line's permit field instead.
            if (DocType == "DN" || DocType == "CN")
                sCtryName = JALRABEXUtility.getCountryName(BOmain.sBPLocationCode4);
            else
                sCtryName = BOdtl.sCDDtlPermit;

            sCDNum1With2nd = BOmain.sCDNum;
            // Composite key: number "CD001" on a CN with id 45 gives "CD001|-|345". It is the
            // final key on the business and tax postings, while inventory postings use the plain
            // number.
            sCDNum1With2nd0 = BOmain.sCDNum + "|-|" + sDocRef2 + BOmain.iCD_id;

            if (DocType == "SD" || DocType == "SC")
            {
                // For SD and SC the displayed number gains the reference in brackets, e.g. "CD001
                // (R9)". The key is then built from the reference rather than the number, even
                // when the reference is empty.
                if (BOmain.sCDRef != "") sCDNum1With2nd = sCDNum1With2nd + " (" + BOmain.sCDRef + ")";
                sCDNum1With2nd0 = BOmain.sCDRef + "|-|" + sDocRef2 + BOmain.iCD_id;
            }


            //---------------------------------------------
            string sPrescribedInputTaxCode = JALRABEXUtility.getPrescribedInputTax(BOdtl.sTaxCode);
            decimal nPrescribedInputTaxPerc = JALRABEXUtility.getTaxPercentage(sPrescribedInputTaxCode);


            //---------------------------------------------
            string sPrescribedOutputTaxCode = JALRABEXUtility.getPrescribedOutputTax(BOdtl.sTaxCode);
            decimal nPrescribedOutputTaxPerc = JALRABEXUtility.getTaxPercentage(sPrescribedOutputTaxCode);


            // Rounding of the document-side amount, tax and total follows the document currency's
            // decimal places.
            int iDecimalPlace = JALRABEXUtility.getDecimalPlace(sCurrencyCode);

            //---------------------------------------------
            decimal nLGst, nLAmt, nLTotal;

            if (isSIInclusive)  // input gst calculation (instead of use amt * pre-tax-rate, we use total/(1+pre-tax-rate) will give which is same)
            {
                // Inclusive case: the stored line total is the fixed figure, tax is split out of
                // it with the prescribed input code, and the net amount is derived from total and
                // tax.
                nLTotal = BOdtl.nCDDtlTTotal;
                nLGst = JALRABEXUtility.calculateTGst(isSIInclusive, nLTotal, sPrescribedInputTaxCode, iDecimalPlace);
                nLAmt = JALRABEXUtility.calculateTAmt(nLTotal, nLGst, iDecimalPlace);
            }
            else // output gst calculation (instead of use amt/(1+pre-tax-rate) * pre-tax-rate, we use amt x pre-tax-rate will give which is same)
            {
                // Exclusive case: the stored net amount is fixed, tax is computed on it, and the
                // total is rebuilt from amount plus tax.
                nLAmt = BOdtl.nCDDtlTAmt;
                nLGst = JALRABEXUtility.calculateTGst(isSIInclusive, nLAmt, sPrescribedInputTaxCode, iDecimalPlace);
                nLTotal = JALRABEXUtility.calculateTotal(nLAmt, nLGst, iDecimalPlace);
            }
            // These prescribed figures, not the line's stored tax and total, are what both tax
            // legs post as document tax and document total.
            decimal nDocLGst = nLGst;
            decimal nDocLTotal = nLTotal;


            //---------------------------------------------
            decimal nBaseLAmt = JALRABEXConvert.ToDecimal(nLAmt), nBaseLTotal, nBaseLGst = JALRABEXConvert.ToDecimal(nDocLGst);

            // Conversion is skipped when the document is already in company currency, so base
            // values then equal document values. Amount and tax are converted separately with the
            // document date and rate.
            if (sCurrencyCode != CurrentAccess.sCompanyCurrency)
            {
                nBaseLAmt = JALRABEXUtility.convertAmountToAccountCurrency(sCurrencyCode, dtSIDate, nSIExchange, nBaseLAmt);
                nBaseLGst = JALRABEXUtility.convertAmountToAccountCurrency(sCurrencyCode, dtSIDate, nSIExchange, nBaseLGst);
            }

            // The base total is rebuilt from the separately converted amount and tax, so it always
            // equals their sum after rounding. Converting the document total directly could differ
            // by a cent. It rounds to the company currency's decimal places.
            nBaseLTotal = JALRABEXUtility.calculateTotal(nBaseLAmt, nBaseLGst, JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyCurrency));

            // Copies that carry the base tax and base total into the two tax legs below.
            decimal nBaseLGst1 = nBaseLGst;
            decimal nBaseLTotal1 = nBaseLTotal;
            int iDecimalPlaceGST = JALRABEXUtility.getDecimalPlace(CurrentAccess.sCompanyGstCurrency);
            decimal nBaseLAdvGst, nBaseLAdvLGst;
            nBaseLAdvGst = 0; nBaseLAdvLGst = 0;

            // Companies that are not GST registered post zero in the Adv slots of both tax legs.
            if (CurrentAccess.isCompanyGstRegistered == false)
            {
                nBaseLAdvGst = 0;
                nBaseLAdvLGst = 0;
            }
            else
            {
                // Any exception in this block is swallowed, leaving nBaseLAdvGst and nBaseLAdvLGst
                // at their zero start values.
                try
                {
                    decimal nDocLGstUseLAmt, nGstLAmt, nDocLGstUseLGst;
                    nDocLGstUseLAmt = 0;
                    nDocLGstUseLGst = 0;

                    // decided to always use transaction/document amt/gst, tested with income/expensive invoice is ok
                    // even via currency such as USD, to HKD (gst) to SGD (local)
                    // and also a second test, if input/output gst are not same currency with amt, no more currency conversion required, since the transaction.doc amt/gst is the exact amt/gst

                    if (sCurrencyCode == CurrentAccess.sCompanyGstCurrency)
                    {
                        // Document already in the GST currency: document amount and tax are used
                        // as they stand.
                        nDocLGstUseLAmt = JALRABEXConvert.ToDecimal(nLAmt);
                        nDocLGstUseLGst = JALRABEXConvert.ToDecimal(nLGst);

                    }
                    else if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                    {
                        // GST currency equals company currency: the base figures converted above
                        // serve directly.
                        nDocLGstUseLAmt = JALRABEXConvert.ToDecimal(nBaseLAmt);
                        nDocLGstUseLGst = JALRABEXConvert.ToDecimal(nBaseLGst);

                    }
                    else
                    {
                        // Otherwise the base figures are converted out of company currency into
                        // the GST currency, using that currency's rate for the document date.
                        decimal nSIExchange2 = JALRABEXUtility.getExchangeRate(CurrentAccess.sCompanyGstCurrency, dtSIDate);

                        nDocLGstUseLAmt = JALRABEXConvert.ToDecimal(nBaseLAmt);
                        nDocLGstUseLGst = JALRABEXConvert.ToDecimal(nBaseLGst);

                        nDocLGstUseLAmt = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtSIDate, nSIExchange2, nDocLGstUseLAmt);
                        nDocLGstUseLGst = JALRABEXUtility.convertAmountFromAccountCurrency(CurrentAccess.sCompanyGstCurrency, dtSIDate, nSIExchange2, nDocLGstUseLGst);

                    }

                    nGstLAmt = JALRABEXUtility.calculateTotal(nLAmt, nLGst, iDecimalPlace); //use total of local gst amt not base total

                    // The Adv slots receive the document-currency prescribed tax and total.
                    nBaseLAdvGst = nLGst;
                    nBaseLAdvLGst = nLTotal;

                }
                catch { }

            }

            // Each tax leg posts to the chart looked up from its own prescribed code together with
            // the line's debit chart.
            string sTaxChartCode = JALRABEXUtility.getTaxChartCode(sPrescribedInputTaxCode, BOdtl.sCDChartDebit);
            string sTaxChartCode2 = JALRABEXUtility.getTaxChartCode(sPrescribedOutputTaxCode, BOdtl.sCDChartDebit);

            // The second addDsAccTrans argument is true wherever the line's debit chart is posted
            // and false for the credit chart. DN and SC share one pattern, and CN and SD use its
            // mirror.
            switch (DocType)
            {
                case "DN":
                case "SC":

                    // Debit-chart entry carries only document and account amounts plus the DocType
                    // and number references. Its tax and total slots are zero.
                    addDsAccTrans(isDocu, true, BOdtl.sCDChartDebit, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                         "", BOmain.dtCDDueDate, BOmain.nCDExchange, valuePolarity(BOdtl.nCDDtlQty, isDocu), BOmain.sEmployeeCode,
                         DocType, BOmain.sCDNum, "", BOmain.sCDRef, "", "", "",
                         generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10(DocType + "Debit"),
                         valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", sCDNum1With2nd0);

                    // Credit-chart entry carries the line's stored amount, tax and total in all
                    // three currency slots, together with partner name, UEN, document date,
                    // display number, country and trimmed description.
                    addDsAccTrans(isDocu, false, BOdtl.sCDChartCredit, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        "", BOmain.dtCDDueDate, BOmain.nCDExchange, valuePolarity(BOdtl.nCDDtlQty, isDocu), BOmain.sEmployeeCode,
                        "", "", "", BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10(DocType + "Credit"),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), valuePolarity(BOdtl.nCDDtlLAmt, isDocu),
                        valuePolarity(BOdtl.nCDDtlTGst, isDocu), valuePolarity(BOdtl.nCDDtlAGst, isDocu), valuePolarity(BOdtl.nCDDtlLGst, isDocu),
                        valuePolarity(BOdtl.nCDDtlTTotal, isDocu), valuePolarity(BOdtl.nCDDtlATotal, isDocu), valuePolarity(BOdtl.nCDDtlLTotal, isDocu),
                        string.Concat(drBP["sBPName"]), string.Concat(drBP["sBPUEN"]), BOmain.dtCDDate, sCDNum1With2nd, sCtryName, trimIAFDescription(BOdtl.sCDDtlDescription), sCDNum1With2nd0, iLine.ToString());

                    // Input tax leg: flag false, the prescribed input code with its IRAS code, and
                    // the credit chart as contra. Prescribed tax goes in the first slots, the
                    // line's stored net amounts in the middle slots and the prescribed totals
                    // last.
                    addDsAccTrans(isDocu, false, sTaxChartCode, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        sPrescribedInputTaxCode, BOmain.dtCDDueDate, BOmain.nCDExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sPrescribedInputTaxCode), BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sCDChartCredit, getRef10(DocType + "Gst"),
                        valuePolarity(nDocLGst, isDocu), valuePolarity(nBaseLGst1, isDocu), valuePolarity(nBaseLAdvGst, isDocu),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), valuePolarity(BOdtl.nCDDtlLAmt, isDocu),
                        valuePolarity(nDocLTotal, isDocu), valuePolarity(nBaseLTotal1, isDocu), valuePolarity(nBaseLAdvLGst, isDocu),
                        string.Concat(drBP["sBPName"]), string.Concat(drBP["sBPUEN"]), BOmain.dtCDDate, sCDNum1With2nd, sCtryName, trimIAFDescription(BOdtl.sCDDtlDescription), sCDNum1With2nd0, iLine.ToString());

                    // Output tax leg repeats the input leg's figures with the flag true and the
                    // output code and chart, so the two legs offset each other.
                    addDsAccTrans(isDocu, true, sTaxChartCode2, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        sPrescribedOutputTaxCode, BOmain.dtCDDueDate, BOmain.nCDExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sPrescribedOutputTaxCode), BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sCDChartCredit, getRef10(DocType + "Gst"),
                        valuePolarity(nDocLGst, isDocu), valuePolarity(nBaseLGst1, isDocu), valuePolarity(nBaseLAdvGst, isDocu),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), valuePolarity(BOdtl.nCDDtlLAmt, isDocu),
                        valuePolarity(nDocLTotal, isDocu), valuePolarity(nBaseLTotal1, isDocu), valuePolarity(nBaseLAdvLGst, isDocu),
                        string.Concat(drBP["sBPName"]), string.Concat(drBP["sBPUEN"]), BOmain.dtCDDate, sCDNum1With2nd, sCtryName, trimIAFDescription(BOdtl.sCDDtlDescription), sCDNum1With2nd0, iLine.ToString());

                    break;
                case "CN":
                case "SD":

                    // The same four postings as the DN/SC case with every flag reversed, and the
                    // quantity negated on the business pair: a quantity of 3 reaches valuePolarity
                    // as -3.
                    addDsAccTrans(isDocu, false, BOdtl.sCDChartCredit, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        "", BOmain.dtCDDueDate, BOmain.nCDExchange, valuePolarity(-BOdtl.nCDDtlQty, isDocu), BOmain.sEmployeeCode,
                        DocType, BOmain.sCDNum, "", BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10(DocType + "Credit"),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", sCDNum1With2nd0);


                    addDsAccTrans(isDocu, true, BOdtl.sCDChartDebit, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        "", BOmain.dtCDDueDate, BOmain.nCDExchange, valuePolarity(-BOdtl.nCDDtlQty, isDocu), BOmain.sEmployeeCode,
                        "", "", "", BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10(DocType + "Debit"),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), valuePolarity(BOdtl.nCDDtlLAmt, isDocu),
                        valuePolarity(BOdtl.nCDDtlTGst, isDocu), valuePolarity(BOdtl.nCDDtlAGst, isDocu), valuePolarity(BOdtl.nCDDtlLGst, isDocu),
                        valuePolarity(BOdtl.nCDDtlTTotal, isDocu), valuePolarity(BOdtl.nCDDtlATotal, isDocu), valuePolarity(BOdtl.nCDDtlLTotal, isDocu),
                        string.Concat(drBP["sBPName"]), string.Concat(drBP["sBPUEN"]), BOmain.dtCDDate, sCDNum1With2nd, sCtryName, trimIAFDescription(BOdtl.sCDDtlDescription), sCDNum1With2nd0, iLine.ToString());

                    // Input leg now takes flag true with the debit chart as contra, and the output
                    // leg below takes false, so the pair still offsets.
                    addDsAccTrans(isDocu, true, sTaxChartCode, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        sPrescribedInputTaxCode, BOmain.dtCDDueDate, BOmain.nCDExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sPrescribedInputTaxCode), BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sCDChartDebit, getRef10(DocType + "Gst"),
                        valuePolarity(nDocLGst, isDocu), valuePolarity(nBaseLGst1, isDocu), valuePolarity(nBaseLAdvGst, isDocu),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), valuePolarity(BOdtl.nCDDtlLAmt, isDocu),
                        valuePolarity(nDocLTotal, isDocu), valuePolarity(nBaseLTotal1, isDocu), valuePolarity(nBaseLAdvLGst, isDocu),
                        string.Concat(drBP["sBPName"]), string.Concat(drBP["sBPUEN"]), BOmain.dtCDDate, sCDNum1With2nd, sCtryName, trimIAFDescription(BOdtl.sCDDtlDescription), sCDNum1With2nd0, iLine.ToString());

                    addDsAccTrans(isDocu, false, sTaxChartCode2, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", BOmain.sCurrencyCode, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        sPrescribedOutputTaxCode, BOmain.dtCDDueDate, BOmain.nCDExchange, 0, BOmain.sEmployeeCode, "", "", JALRABEXUtility.getTaxIrasCode(sPrescribedOutputTaxCode), BOmain.sCDRef, "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), BOdtl.sCDChartDebit, getRef10(DocType + "Gst"),
                        valuePolarity(nDocLGst, isDocu), valuePolarity(nBaseLGst1, isDocu), valuePolarity(nBaseLAdvGst, isDocu),
                        valuePolarity(BOdtl.nCDDtlTAmt, isDocu), valuePolarity(BOdtl.nCDDtlAAmt, isDocu), valuePolarity(BOdtl.nCDDtlLAmt, isDocu),
                        valuePolarity(nDocLTotal, isDocu), valuePolarity(nBaseLTotal1, isDocu), valuePolarity(nBaseLAdvLGst, isDocu),
                        string.Concat(drBP["sBPName"]), string.Concat(drBP["sBPUEN"]), BOmain.dtCDDate, sCDNum1With2nd, sCtryName, trimIAFDescription(BOdtl.sCDDtlDescription), sCDNum1With2nd0, iLine.ToString());
                    break;
            }

            // Only inventory lines on DN and CN post stock and cost; inventory lines on SD and SC
            // post nothing here.
            if (BOdtl.isCDItemInventory)
            {
                if (DocType == "DN" || DocType == "CN")
                {
                    Boolean bCredit1 = true;
                    Boolean bCredit2 = true;

                    // Both flags start true and each type clears one: DN posts stock with false
                    // and cost with true, while CN swaps them.
                    if (DocType == "DN") bCredit2 = false;
                    if (DocType == "CN") bCredit1 = false;

                    // Inventory entries use company currency at rate 1, with the line cost as both
                    // document and account amount, no tax fields, and the plain CD number as key
                    // instead of the composite key.
                    addDsAccTrans(isDocu, bCredit2, BOdtl.sCDChartStock, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", CurrentAccess.sCompanyCurrency, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        "", "", 1, valuePolarity(BOdtl.nCDDtlQty, isDocu), BOmain.sEmployeeCode, "", "", "", "", "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10(DocType + "Inventory"),
                         valuePolarity(BOdtl.nCDDtlCost, isDocu), valuePolarity(BOdtl.nCDDtlCost, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sCDNum);

                    // Cost-chart counterpart with the same cost and quantity and the opposite
                    // flag, so stock and cost balance.
                    addDsAccTrans(isDocu, bCredit1, BOdtl.sCDChartCost, BOmain.dtPostDate, BOmain.dtCDDate, BOmain.sCDNum, BOmain.sBPCode, "", CurrentAccess.sCompanyCurrency, BOmain.sCDRef, BOdtl.sItemCode, BOdtl.sCDDtlDescription, BOdtl.sJobCode,
                        "", "", 1, valuePolarity(BOdtl.nCDDtlQty, isDocu), BOmain.sEmployeeCode, "", "", "", "", "", "", "",
                        generateRef8(BOdtl.sWarehouseCode, BOdtl.sStockLocation, BOdtl.sStockLot), "", getRef10(DocType + "Cost"),
                        valuePolarity(BOdtl.nCDDtlCost, isDocu), valuePolarity(BOdtl.nCDDtlCost, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sCDNum);
                }
            }

        }
    }
}
