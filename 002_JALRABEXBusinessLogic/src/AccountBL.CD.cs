/*
 * Posts accounting rows for one detail line of a CD document by calling addDsAccTrans several
 * times, using values from the header (cast to CDDC) and the detail (cast to CDDtlDC). The class
 * member DocType picks the path. DN and SC post debit, credit and tax rows in that order; CN and
 * SD post credit, debit and tax rows; any other value posts nothing in the switch. Inventory items
 * on DN or CN documents then get a stock row and a cost row in company currency. Switch rows carry
 * sDocINo as an identifier and getRef10 keys built from DocType plus a role suffix, and they read
 * drBP, so drBP must already hold the business partner row.
 */
namespace JALRABEX.BusinessLogic {
    using JALRABEX.BusinessLayer;
    using JALRABEX.Utility;
    using BO = BusinessLayer;

    public partial class AccountBL {

        /// <summary>
        /// BOmain must be a CDDC at runtime and BOdtl a CDDtlDC, or the first cast throws
        /// InvalidCastException. isDocu is passed unchanged to every addDsAccTrans and
        /// valuePolarity call. iLine appears only on the credit, debit and tax rows that carry
        /// business partner details, and it is written there as a string. The method returns
        /// nothing; its whole effect comes through addDsAccTrans.
        /// </summary>
        public void updateAccTransCD(CD BOmain, CDDtl BOdtl, bool isDocu, int iLine) { 
                          

                // A remark line returns before any row is added. It also skips the stock section
                // below, even if the line is flagged as inventory.
                if (((CDDtlDC)BOdtl).isCDItemRemark) return;

                // Both branches below assign sCompany before it is read. It is used only on the
                // rows that carry business partner details.
                string sCompany;
                // The value starts as empty, so a DocType outside the four codes leaves it empty.
                // In that case the switch adds no rows, so sDocType and sDocINo are never used.
                string sDocType = "";

                // Maps the document type to a single digit used inside sDocINo: DN gives "2", CN
                // "3", SD "5" and SC "6".
                if (DocType == "DN") sDocType = "2";
                else if (DocType == "CN") sDocType = "3";
                else if (DocType == "SD") sDocType = "5";
                else if (DocType == "SC") sDocType = "6";

                // For DN and CN, the company field is a country name looked up from the header's
                // sBPLocationCode4. For SD and SC, it is the detail line's permit value instead.
                if (DocType == "DN" || DocType == "CN") sCompany = JALRABEXUtility.getCountryName(((CDDC)BOmain).sBPLocationCode4);
                else   sCompany = ((CDDtlDC)BOdtl).sCDDtlPermit;

                
                // sDocNo is the display number passed on the business-partner rows. It starts as
                // the plain CD number and gains the reference only for SD and SC.
                string sDocNo = ((CDDC)BOmain).sCDNum;
                // The type digit and the id are joined with no separator. For example, sCDNum
                // "CD001", DocType "DN" and iCD_id 42 give "CD001|-|242".
                string sDocINo = string.Concat(((CDDC)BOmain).sCDNum, "|-|", sDocType, ((CDDC)BOmain).iCD_id); 

                // SD and SC build both identifiers around the header reference instead of the CD
                // number alone.
                if (DocType == "SD" || DocType == "SC"){
                    // With sCDNum "CD001" and sCDRef "INV9", sDocNo becomes "CD001 (INV9)". An
                    // empty reference leaves it unchanged. A null reference is not equal to "" and
                    // concatenates as empty, which gives "CD001 ()".
                    if (((CDDC)BOmain).sCDRef != "") sDocNo += " (" + ((CDDC)BOmain).sCDRef + ")";
                    // This replaces the number-based identifier. With sCDRef "INV9", DocType "SD"
                    // and iCD_id 42 it becomes "INV9|-|542". With an empty reference it becomes
                    // "|-|542".
                    sDocINo = string.Concat(((CDDC)BOmain).sCDRef,"|-|",sDocType, ((CDDC)BOmain).iCD_id); 
                }


                //debit part
                switch (DocType) {
                    // DN and SC share one sequence of three rows. The first is a debit on
                    // sCDChartDebit that carries the full line totals. The second is a credit on
                    // sCDChartCredit that carries the net amount, GST and totals. The third is a
                    // credit on sCDChartTax that carries the GST.
                    case "DN":
                    case "SC":
                        // This summary row puts nCDDtlTTotal and nCDDtlATotal in the first two
                        // amount slots and zero in the rest. Unlike the next two rows, it passes
                        // DocType and sCDNum in the reference slots. It ends at sDocINo, with
                        // empty business partner fields and no line number.
                        addDsAccTrans(isDocu, 
                         true,
                         ((CDDtlDC)BOdtl).sCDChartDebit, 
                         ((CDDC)BOmain).dtPostDate, 
                         ((CDDC)BOmain).dtCDDate, 
                         ((CDDC)BOmain).sCDNum, 
                         ((CDDC)BOmain).sBPCode, 
                         "", 
                         ((CDDC)BOmain).sCurrencyCode, 
                         ((CDDC)BOmain).sCDRef, 
                         ((CDDtlDC)BOdtl).sItemCode, 
                         ((CDDtlDC)BOdtl).sCDDtlDescription, 
                         ((CDDtlDC)BOdtl).sJobCode, 
                         "", 
                         ((CDDC)BOmain).dtCDDueDate, 
                         ((CDDC)BOmain).nCDExchange, 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlQty,isDocu),
                         ((CDDC)BOmain).sEmployeeCode, 
                         DocType, 
                         ((CDDC)BOmain).sCDNum, 
                         "", 
                         ((CDDC)BOmain).sCDRef, 
                         "", 
                         "", 
                         "", 
                         generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                         "",
                         getRef10(DocType + "Debit"), 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTTotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlATotal,isDocu),
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         "", 
                         "", 
                         "", 
                         "", 
                         "", 
                         "", 
                         sDocINo  
                         );

                        //credit part
                        addDsAccTrans(isDocu,
                         false, 
                         ((CDDtlDC)BOdtl).sCDChartCredit, 
                         ((CDDC)BOmain).dtPostDate, ((CDDC)BOmain).dtCDDate, 
                         ((CDDC)BOmain).sCDNum, 
                         ((CDDC)BOmain).sBPCode, 
                         "", 
                         ((CDDC)BOmain).sCurrencyCode, 
                         ((CDDC)BOmain).sCDRef, 
                         ((CDDtlDC)BOdtl).sItemCode, 
                         ((CDDtlDC)BOdtl).sCDDtlDescription, 
                         ((CDDtlDC)BOdtl).sJobCode, 
                         "", 
                         ((CDDC)BOmain).dtCDDueDate, 
                         ((CDDC)BOmain).nCDExchange,  
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlQty,isDocu),
                         ((CDDC)BOmain).sEmployeeCode, 
                         "", 
                         "", 
                         "", 
                         ((CDDC)BOmain).sCDRef, 
                         "", 
                         "", 
                         "", 
                         generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                         "", 
                         getRef10(DocType + "Credit"), 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTTotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlATotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLTotal,isDocu),
                         drBP["sBPName"].ToString(), 
                         drBP["sBPUEN"].ToString(), 
                         ((CDDC)BOmain).dtCDDate, 
                         sDocNo, 
                         sCompany, 
                         trimIAFDescription(((CDDtlDC)BOdtl).sCDDtlDescription),
                         sDocINo,  
                         iLine.ToString()  
                         );

                        //Tax Line
                        addDsAccTrans(isDocu,
                         false, 
                         ((CDDtlDC)BOdtl).sCDChartTax, 
                         ((CDDC)BOmain).dtPostDate, 
                         ((CDDC)BOmain).dtCDDate, 
                         ((CDDC)BOmain).sCDNum, 
                         ((CDDC)BOmain).sBPCode, 
                         "", 
                         ((CDDC)BOmain).sCurrencyCode, 
                         ((CDDC)BOmain).sCDRef, 
                         ((CDDtlDC)BOdtl).sItemCode, 
                         ((CDDtlDC)BOdtl).sCDDtlDescription, 
                         ((CDDtlDC)BOdtl).sJobCode, 
                         ((CDDtlDC)BOdtl).sTaxCode, 
                         ((CDDC)BOmain).dtCDDueDate, 
                         ((CDDC)BOmain).nCDExchange, 
                         decimal.Zero,  
                         ((CDDC)BOmain).sEmployeeCode, 
                         "", 
                         "", 
                         JALRABEXUtility.getTaxIrasCode(((CDDtlDC)BOdtl).sTaxCode), 
                         ((CDDC)BOmain).sCDRef, 
                         "", 
                         "", 
                         "",
                         generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                         ((CDDtlDC)BOdtl).sCDChartCredit, 
                         getRef10(DocType + "Gst"), 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTTotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlATotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLTotal,isDocu),
                         drBP["sBPName"].ToString(),
                         drBP["sBPUEN"].ToString(), 
                         ((CDDC)BOmain).dtCDDate, 
                         sDocNo, 
                         sCompany, 
                         trimIAFDescription(((CDDtlDC)BOdtl).sCDDtlDescription),
                         sDocINo,  
                         iLine.ToString() 
                         );
                        // Ending the case here does not end the method. The stock section below
                        // still runs for DN inventory items.
                        break;

                    // CN and SD mirror the DN/SC rows. The credit row on sCDChartCredit comes
                    // first and carries the totals. The debit row on sCDChartDebit carries the
                    // amount, GST and totals. The tax row is a debit on sCDChartTax with
                    // sCDChartDebit as its paired chart.
                    case "CN":
                    case "SD":
                        // The quantity is negated before valuePolarity sees it, so a line quantity
                        // of 3 arrives as -3. This applies to this row and the debit row; the tax
                        // row passes zero quantity in every case. The amount slots are filled just
                        // as in the DN/SC summary row.
                        addDsAccTrans(isDocu, 
                         false, 
                         ((CDDtlDC)BOdtl).sCDChartCredit, 
                         ((CDDC)BOmain).dtPostDate, 
                         ((CDDC)BOmain).dtCDDate, 
                         ((CDDC)BOmain).sCDNum, 
                         ((CDDC)BOmain).sBPCode, 
                         "", 
                         ((CDDC)BOmain).sCurrencyCode, 
                         ((CDDC)BOmain).sCDRef, 
                         ((CDDtlDC)BOdtl).sItemCode, 
                         ((CDDtlDC)BOdtl).sCDDtlDescription, 
                         ((CDDtlDC)BOdtl).sJobCode, 
                         "", 
                         ((CDDC)BOmain).dtCDDueDate, 
                         ((CDDC)BOmain).nCDExchange, 
                         valuePolarity(-((CDDtlDC)BOdtl).nCDDtlQty,isDocu),
                         ((CDDC)BOmain).sEmployeeCode, 
                         DocType, 
                         ((CDDC)BOmain).sCDNum, 
                         "", 
                         ((CDDC)BOmain).sCDRef, 
                         "", 
                         "", 
                         "", 
                         generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                         "",
                         getRef10(DocType + "Credit"), 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTTotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlATotal,isDocu),
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero,  
                         decimal.Zero, 
                         decimal.Zero,  
                         decimal.Zero,  
                         "", 
                         "", 
                         "", 
                         "", 
                         "", 
                         "", 
                         sDocINo  
                         );

                        //debit part
                        addDsAccTrans(isDocu, 
                         true,
                         ((CDDtlDC)BOdtl).sCDChartDebit, 
                         ((CDDC)BOmain).dtPostDate, 
                         ((CDDC)BOmain).dtCDDate, 
                         ((CDDC)BOmain).sCDNum, 
                         ((CDDC)BOmain).sBPCode,  
                         "", 
                         ((CDDC)BOmain).sCurrencyCode, 
                         ((CDDC)BOmain).sCDRef, 
                         ((CDDtlDC)BOdtl).sItemCode, 
                         ((CDDtlDC)BOdtl).sCDDtlDescription, 
                         ((CDDtlDC)BOdtl).sJobCode, 
                         "", 
                         ((CDDC)BOmain).dtCDDueDate, 
                         ((CDDC)BOmain).nCDExchange,  
                         valuePolarity(-((CDDtlDC)BOdtl).nCDDtlQty,isDocu),  
                         ((CDDC)BOmain).sEmployeeCode, 
                         "", 
                         "", 
                         "", 
                         ((CDDC)BOmain).sCDRef, 
                         "", 
                         "", 
                         "", 
                         generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                         "", 
                         getRef10(DocType + "Debit"), 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTTotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlATotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLTotal,isDocu),
                         drBP["sBPName"].ToString(),
                         drBP["sBPUEN"].ToString(),
                         ((CDDC)BOmain).dtCDDate,
                         sDocNo,
                         sCompany,
                         trimIAFDescription(((CDDtlDC)BOdtl).sCDDtlDescription),
                         sDocINo,  
                         iLine.ToString()   

                         );

                        //Tax Line
                        addDsAccTrans(isDocu, 
                         true, 
                         ((CDDtlDC)BOdtl).sCDChartTax, 
                         ((CDDC)BOmain).dtPostDate, 
                         ((CDDC)BOmain).dtCDDate, 
                         ((CDDC)BOmain).sCDNum, 
                         ((CDDC)BOmain).sBPCode, 
                         "", 
                         ((CDDC)BOmain).sCurrencyCode, 
                         ((CDDC)BOmain).sCDRef, 
                         ((CDDtlDC)BOdtl).sItemCode,
                         ((CDDtlDC)BOdtl).sCDDtlDescription, 
                         ((CDDtlDC)BOdtl).sJobCode, 
                         ((CDDtlDC)BOdtl).sTaxCode, 
                         ((CDDC)BOmain).dtCDDueDate, 
                         ((CDDC)BOmain).nCDExchange,  
                         decimal.Zero, 
                         ((CDDC)BOmain).sEmployeeCode, 
                         "", 
                         "", 
                         JALRABEXUtility.getTaxIrasCode(((CDDtlDC)BOdtl).sTaxCode), 
                         ((CDDC)BOmain).sCDRef, 
                         "", 
                         "", 
                         "",
                         generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                         ((CDDtlDC)BOdtl).sCDChartDebit, 
                         getRef10(DocType + "Gst"), 
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLGst,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlAAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLAmt,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlTTotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlATotal,isDocu),
                         valuePolarity(((CDDtlDC)BOdtl).nCDDtlLTotal,isDocu),
                         drBP["sBPName"].ToString(),
                         drBP["sBPUEN"].ToString(),
                         ((CDDC)BOmain).dtCDDate, 
                         sDocNo,
                         sCompany, 
                         trimIAFDescription(((CDDtlDC)BOdtl).sCDDtlDescription),
                         sDocINo,  
                         iLine.ToString()  
                         );


                        // When DocType matches no case, nothing is posted here. Only a CN detail
                        // line still reaches a posting in the stock section below.
                        break;
                }

                //Stock Accounting
                if (((CDDtlDC)BOdtl).isCDItemInventory) { 
                    // Stock rows are posted only for inventory items on DN or CN. Inventory items
                    // on SD or SC documents get no stock or cost rows from this method.
                    if (DocType == "DN" || DocType == "CN") {

                        // Both flags start as true, and each document type flips exactly one of
                        // them. The stock row and the cost row therefore always land on opposite
                        // sides.
                        bool isProfit = true;
                        // For DN, the stock row is a credit and the cost row is a debit. For CN,
                        // the stock row is a debit and the cost row is a credit.
                        bool isDebit  = true;
                        // DN is the only type that turns the stock row into a credit.
                        if (DocType == "DN") isDebit = false;
                        // CN is the only type that turns the cost row into a credit.
                        if (DocType == "CN")  isProfit = false;

                        // The stock row on sCDChartStock uses the company currency with an
                        // exchange rate of 1. It puts nCDDtlCost in both of the first two amount
                        // slots, because that cost has no separate foreign-currency figure. The
                        // due-date slot is empty. The row is identified by sCDNum alone, not by
                        // sDocINo.
                        addDsAccTrans(isDocu, 
                            isDebit, 
                            ((CDDtlDC)BOdtl).sCDChartStock, 
                            ((CDDC)BOmain).dtPostDate, 
                            ((CDDC)BOmain).dtCDDate, 
                            ((CDDC)BOmain).sCDNum, 
                            ((CDDC)BOmain).sBPCode, 
                            "", 
                            CurrentAccess.sCompanyCurrency, 
                            ((CDDC)BOmain).sCDRef, 
                            ((CDDtlDC)BOdtl).sItemCode,
                            ((CDDtlDC)BOdtl).sCDDtlDescription, 
                            ((CDDtlDC)BOdtl).sJobCode, 
                            "", 
                            "", 
                            1, 
                            valuePolarity(((CDDtlDC)BOdtl).nCDDtlQty,isDocu),
                            ((CDDC)BOmain).sEmployeeCode, 
                            "", 
                            "", 
                            "", 
                            "", 
                            "", 
                            "",
                            "",
                            generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                            "",
                            getRef10(DocType + "Inventory"),
                            valuePolarity(((CDDtlDC)BOdtl).nCDDtlCost,isDocu),
                            valuePolarity(((CDDtlDC)BOdtl).nCDDtlCost,isDocu),
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero, 
                            decimal.Zero,  
                            "", 
                            "", 
                            "", 
                            "", 
                            "", 
                            "", 
                            ((CDDC)BOmain).sCDNum);

                        // The cost row on sCDChartCost repeats the stock row's values with the
                        // opposite side. The same cost amount appears once as a debit and once as
                        // a credit, so the pair balances. Its getRef10 key uses the "Cost" suffix
                        // instead of "Inventory".
                        addDsAccTrans(isDocu,
                            isProfit, 
                            ((CDDtlDC)BOdtl).sCDChartCost, 
                            ((CDDC)BOmain).dtPostDate, 
                            ((CDDC)BOmain).dtCDDate, 
                            ((CDDC)BOmain).sCDNum, 
                            ((CDDC)BOmain).sBPCode, 
                            "", 
                            CurrentAccess.sCompanyCurrency, 
                            ((CDDC)BOmain).sCDRef, 
                            ((CDDtlDC)BOdtl).sItemCode, 
                            ((CDDtlDC)BOdtl).sCDDtlDescription,  
                            ((CDDtlDC)BOdtl).sJobCode, 
                            "", 
                            "", 
                            1, 
                            valuePolarity(((CDDtlDC)BOdtl).nCDDtlQty,isDocu),
                            ((CDDC)BOmain).sEmployeeCode, 
                            "", 
                            "", 
                            "", 
                            "", 
                            "", 
                            "",
                            "",
                            generateRef8(((CDDtlDC)BOdtl).sWarehouseCode,((CDDtlDC)BOdtl).sStockLocation,((CDDtlDC)BOdtl).sStockLot),
                            "",
                            getRef10(DocType + "Cost"),
                            valuePolarity(((CDDtlDC)BOdtl).nCDDtlCost,isDocu),
                            valuePolarity(((CDDtlDC)BOdtl).nCDDtlCost,isDocu),
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero,  
                            decimal.Zero, 
                            decimal.Zero,  
                            "", 
                            "", 
                            "", 
                            "", 
                            "", 
                            "", 
                            ((CDDC)BOmain).sCDNum);  
                    }

                }

        }

    }
}
