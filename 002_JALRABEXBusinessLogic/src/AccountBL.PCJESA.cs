/*
 * Turns RP, PC, JE and SA objects into ledger rows by calling addDsAccTrans once per row. The
 * second argument picks the debit (true) or credit (false) side, and the chart code picks the
 * account. Each method reads a header object, plus one detail line for PC and for the first JE
 * overload. Every amount passes through valuePolarity with the same isDocu flag, and each row is
 * tagged through getRef10 with a short type string such as "PCGst" or "SAExp". Beyond their
 * arguments, the methods read only DocType and CurrentAccess.sCompanyCurrency.
 */
using System;
using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic {
		public partial class AccountBL {
			#region "Receipt / Payment Account"
			public void updateAccTransBankCharges(RP BOmain, bool isDocu) {
				// A zero charge writes nothing, so no empty pair of rows is produced.
				if (BOmain.nRPCharges==0) return;
				decimal nAmt;
				// nAmt is the charge in account currency and fills the second amount column, while
				// the first column keeps the charge in document currency. The conversion uses the
				// RP date and exchange rate.
				nAmt = JALRABEXUtility.convertAmountToAccountCurrency(BOmain.sCurrencyCode, JALRABEXConvert.ToDateTime(BOmain.dtRPDate), BOmain.nRPExchange, BOmain.nRPCharges);
				// The debit to the charges chart and the credit to the bank chart below carry
				// identical amounts, so the pair balances. The tag is built from DocType, so its
				// prefix depends on that member.
				addDsAccTrans(isDocu, true, BOmain.sRPChartCharges, BOmain.dtPostDate, BOmain.dtRPDate, BOmain.sRPNum, BOmain.sBPCode, BOmain.sRPName, BOmain.sCurrencyCode, BOmain.sRPRef, "", "", "", "", "", BOmain.nRPExchange, 0, "", "", "", "", "", "", "", "", "", "", getRef10(DocType + "Charges"), valuePolarity(BOmain.nRPCharges, isDocu), valuePolarity(nAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sRPRef);
				addDsAccTrans(isDocu, false, BOmain.sRPChartBank, BOmain.dtPostDate, BOmain.dtRPDate, BOmain.sRPNum, BOmain.sBPCode, BOmain.sRPName, BOmain.sCurrencyCode, BOmain.sRPRef, "", "", "", "", "", BOmain.nRPExchange, 0, "", "", "", "", "", "", "", "", "", "", getRef10(DocType + "Bank"), valuePolarity(BOmain.nRPCharges, isDocu), valuePolarity(nAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sRPRef);
				}
			#endregion
			#region "Paymention Account"
			public void updateAccTransPC(PC BOmain, PCDtl BOdtl, bool isDocu, int iLine) {
				string sPCDtlInvoice = BOdtl.sPCDtlInvoice;
				// A detail row without its own invoice number takes the PC number instead.
				if (sPCDtlInvoice=="")sPCDtlInvoice=BOmain.sPCNum;
				string dtPCDtlDate = BOdtl.dtPCDtlDate;
				// A blank date or one before 1 January 2000 is replaced by the header date.
				// Because || short-circuits, ToDateTime only runs on a non-empty string.
				if (dtPCDtlDate==""||JALRABEXConvert.ToDateTime(BOdtl.dtPCDtlDate)<new DateTime(2000, 1, 1))dtPCDtlDate=BOmain.dtPCDate;
				// The bank is credited with the line totals, and the two rows below debit the net
				// amount to the line's chart and the GST to the tax chart. The entry balances
				// whenever the total equals net plus GST.
				addDsAccTrans(isDocu, false, BOmain.sPCChartBank, BOmain.dtPostDate, BOmain.dtPCDate, BOmain.sPCNum, "", BOmain.sPCName, BOmain.sCurrencyCode, BOmain.sPCRef, "", BOdtl.sPCDtlDescription, BOdtl.sJobCode, "", "", BOmain.nPCExchange, 0, "", "", "", "", "", "", "", "", "", "", getRef10("PCBank"), valuePolarity(BOdtl.nPCDtlTTotal, isDocu), valuePolarity(BOdtl.nPCDtlATotal, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sPCRef);
				// The expense and tax rows also pass company, UEN, permit, the trimmed description
				// and iLine as text, which the bank row omits.
				addDsAccTrans(isDocu, true, BOdtl.sChartCode, BOmain.dtPostDate, BOmain.dtPCDate, BOmain.sPCNum, "", BOmain.sPCName, BOmain.sCurrencyCode, BOmain.sPCRef, "", BOdtl.sPCDtlDescription, BOdtl.sJobCode, "", "", BOmain.nPCExchange, 0, "", "", "", "", "", "", "", "", "", "", getRef10("PCMisc"), valuePolarity(BOdtl.nPCDtlTAmt, isDocu), valuePolarity(BOdtl.nPCDtlAAmt, isDocu), valuePolarity(BOdtl.nPCDtlLAmt, isDocu), valuePolarity(BOdtl.nPCDtlTGst, isDocu), valuePolarity(BOdtl.nPCDtlAGst, isDocu), valuePolarity(BOdtl.nPCDtlLGst, isDocu), valuePolarity(BOdtl.nPCDtlTTotal, isDocu), valuePolarity(BOdtl.nPCDtlATotal, isDocu), valuePolarity(BOdtl.nPCDtlLTotal, isDocu), BOdtl.sPCDtlCompany, BOdtl.sPCDtlUEN, dtPCDtlDate, sPCDtlInvoice, BOdtl.sPCDtlPermit, trimIAFDescription(BOdtl.sPCDtlDescription), BOmain.sPCRef, iLine.ToString());
				// Here the GST figures fill the primary amount columns and the net amounts move
				// into the next three. The tax code and its IRAS code are recorded alongside.
				addDsAccTrans(isDocu, true, BOdtl.sPCChartTax, BOmain.dtPostDate, BOmain.dtPCDate, BOmain.sPCNum, "", BOmain.sPCName, BOmain.sCurrencyCode, BOmain.sPCRef, "", BOdtl.sPCDtlDescription, BOdtl.sJobCode, BOdtl.sTaxCode, "", BOmain.nPCExchange, 0, "", "", "", JALRABEXUtility.getTaxIrasCode(BOdtl.sTaxCode), "", "", "", "", "", "", getRef10("PCGst"), valuePolarity(BOdtl.nPCDtlTGst, isDocu), valuePolarity(BOdtl.nPCDtlAGst, isDocu), valuePolarity(BOdtl.nPCDtlLGst, isDocu), valuePolarity(BOdtl.nPCDtlTAmt, isDocu), valuePolarity(BOdtl.nPCDtlAAmt, isDocu), valuePolarity(BOdtl.nPCDtlLAmt, isDocu), valuePolarity(BOdtl.nPCDtlTTotal, isDocu), valuePolarity(BOdtl.nPCDtlATotal, isDocu), valuePolarity(BOdtl.nPCDtlLTotal, isDocu), BOdtl.sPCDtlCompany, BOdtl.sPCDtlUEN, dtPCDtlDate, sPCDtlInvoice, BOdtl.sPCDtlPermit, trimIAFDescription(BOdtl.sPCDtlDescription), BOmain.sPCRef, iLine.ToString());
				}
			#endregion
			#region "Journal Entry Account"
			public void updateAccTransJE(JE BOmain, JEDtl BOdtl, bool isDocu, int iLine) {
				string sRemarks = BOdtl.sJEDescription;
				// In an opening journal, the remarks column reads "Opening Balance" for every
				// detail. The tax branches still pass the original description to
				// trimIAFDescription.
				if (BOmain.isJEOpen)sRemarks="Opening Balance";
				// There are three cases: BP charts record the partner plus the detail's document
				// type and number, tax-coded details carry tax figures, and all others get a plain
				// row. In every case the detail's isDebit picks the side.
				if (JALRABEXUtility.isChartBP(BOdtl.sChartCode)) {
					addDsAccTrans(isDocu, BOdtl.isDebit, BOdtl.sChartCode, BOmain.dtPostDate, BOmain.dtJEDate, BOmain.sJENum, BOdtl.sBPCode, "", BOdtl.sCurrencyCode, BOdtl.sJERef, "", sRemarks, BOdtl.sJobCode, "", BOmain.dtJEDate, BOdtl.nJEDtlExchange, 0, "", BOdtl.sDocuType, BOdtl.sDocuNum, "", BOdtl.sJERef, "", "", "", "", "", getRef10("JEDocu"), valuePolarity(BOdtl.nJEDtlTAmt, isDocu), valuePolarity(BOdtl.nJEDtlAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOdtl.sJERef);
					}
				else if (BOdtl.sTaxCode!="") {
					// Only a detail posted to the chart that getTaxChartCode returns for its own
					// tax code is tagged "JEGst" and given the tax and IRAS codes.
					if (BOdtl.sChartCode==JALRABEXUtility.getTaxChartCode(BOdtl.sTaxCode, "")) {
						// Each total column is tax plus detail amount; for example, nTaxTAmt 7 and
						// nJEDtlTAmt 100 give 107 before valuePolarity. Name, UEN and country are
						// looked up from sBPCode, and sDocuNum serves as both the invoice number
						// and the last reference.
						addDsAccTrans(isDocu, BOdtl.isDebit, BOdtl.sChartCode, BOmain.dtPostDate, BOmain.dtJEDate, BOmain.sJENum, BOdtl.sBPCode, "", BOdtl.sCurrencyCode, BOdtl.sJERef, "", sRemarks, BOdtl.sJobCode, BOdtl.sTaxCode, "", BOdtl.nJEDtlExchange, 0, "", "", "", JALRABEXUtility.getTaxIrasCode(BOdtl.sTaxCode), BOdtl.sJERef, "", "", "", "", "", getRef10("JEGst"), valuePolarity(BOdtl.nJEDtlTAmt, isDocu), valuePolarity(BOdtl.nJEDtlAAmt, isDocu), valuePolarity(BOdtl.nJEDtlLAmt, isDocu), valuePolarity(BOdtl.nTaxTAmt, isDocu), valuePolarity(BOdtl.nTaxAAmt, isDocu), valuePolarity(BOdtl.nTaxLAmt, isDocu), valuePolarity(BOdtl.nTaxTAmt+BOdtl.nJEDtlTAmt, isDocu), valuePolarity(BOdtl.nTaxAAmt+BOdtl.nJEDtlAAmt, isDocu), valuePolarity(BOdtl.nTaxLAmt+BOdtl.nJEDtlLAmt, isDocu), JALRABEXUtility.getBPName(BOdtl.sBPCode), JALRABEXUtility.getBPUEN(BOdtl.sBPCode), BOmain.dtJEDate, BOdtl.sDocuNum, JALRABEXUtility.getBPCountry(BOdtl.sBPCode), trimIAFDescription(BOdtl.sJEDescription), BOdtl.sDocuNum);
						}
						else {
						// This row has the same figures as the GST row, but it is tagged "JE" with
						// the tax and IRAS codes left blank.
						addDsAccTrans(isDocu, BOdtl.isDebit, BOdtl.sChartCode, BOmain.dtPostDate, BOmain.dtJEDate, BOmain.sJENum, BOdtl.sBPCode, "", BOdtl.sCurrencyCode, BOdtl.sJERef, "", sRemarks, BOdtl.sJobCode, "", "", BOdtl.nJEDtlExchange, 0, "", "", "", "", BOdtl.sJERef, "", "", "", "", "", getRef10("JE"), valuePolarity(BOdtl.nJEDtlTAmt, isDocu), valuePolarity(BOdtl.nJEDtlAAmt, isDocu), valuePolarity(BOdtl.nJEDtlLAmt, isDocu), valuePolarity(BOdtl.nTaxTAmt, isDocu), valuePolarity(BOdtl.nTaxAAmt, isDocu), valuePolarity(BOdtl.nTaxLAmt, isDocu), valuePolarity(BOdtl.nTaxTAmt+BOdtl.nJEDtlTAmt, isDocu), valuePolarity(BOdtl.nTaxAAmt+BOdtl.nJEDtlAAmt, isDocu), valuePolarity(BOdtl.nTaxLAmt+BOdtl.nJEDtlLAmt, isDocu), JALRABEXUtility.getBPName(BOdtl.sBPCode), JALRABEXUtility.getBPUEN(BOdtl.sBPCode), BOmain.dtJEDate, BOdtl.sDocuNum, JALRABEXUtility.getBPCountry(BOdtl.sBPCode), trimIAFDescription(BOdtl.sJEDescription), BOdtl.sDocuNum);
						}
					}
				else {
					string sRef10 = "JE";
					// Opening journals tag their plain rows "OJ" instead of "JE".
					if (BOmain.isJEOpen)sRef10="OJ";
					addDsAccTrans(isDocu, BOdtl.isDebit, BOdtl.sChartCode, BOmain.dtPostDate, BOmain.dtJEDate, BOmain.sJENum, BOdtl.sBPCode, "", BOdtl.sCurrencyCode, BOdtl.sJERef, "", sRemarks, BOdtl.sJobCode, "", "", BOdtl.nJEDtlExchange, 0, "", "", "", "", "", "", "", "", "", "", getRef10(sRef10), valuePolarity(BOdtl.nJEDtlTAmt, isDocu), valuePolarity(BOdtl.nJEDtlAAmt, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOdtl.sJERef);
					}
				}
			/// <summary>
			/// Posts one row to sJEChartAdj in company currency at rate 1, and the sign of nAmt
			/// picks the side. For example, 250 gives a credit of 250, -250 gives a debit of 250,
			/// and zero posts nothing.
			/// </summary>
			public void updateAccTransJE(JE BOmain, decimal nAmt, bool isDocu) {
				if (nAmt==0) return;
				bool isDebit = true;
				if (nAmt> 0)isDebit=false;
				decimal nTot = System.Math.Abs(nAmt);
				addDsAccTrans(isDocu, isDebit, BOmain.sJEChartAdj, BOmain.dtPostDate, BOmain.dtJEDate, BOmain.sJENum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Opening Balance", "", "", "", 1, 0, "", "", "", "", "", "", "", "", "", "", getRef10("OJOpen"), valuePolarity(nTot, isDocu), valuePolarity(nTot, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sJENum);
			}
			#endregion
			#region "Stock Adjustment Account"
			public void updateAccTransSA(SA BOmain, bool isDocu) {
				// The new item's inventory is always debited with nSACostNew. The adjustment type
				// then decides whether the credit comes from the adjustment chart alone or from
				// the old item's inventory.
				string sAdjType = JALRABEXUtility.getAdjustmentType(BOmain.sAdjCode);
				addDsAccTrans(isDocu, true, BOmain.sSAChartIvyNew, BOmain.dtPostDate, BOmain.dtSADate, BOmain.sSANum, "", "", CurrentAccess.sCompanyCurrency, "", BOmain.sItemCodeNew, "", BOmain.sJobCode, "", "", 1, 0, "", "", "", "", "", "", "", "", generateRef8(BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew), "", getRef10("SAInventory"), valuePolarity(BOmain.nSACostNew, isDocu), valuePolarity(BOmain.nSACostNew, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSANum);
				// For "NEW", the whole new cost is credited to the adjustment chart, so the two
				// rows match exactly.
				if (sAdjType=="NEW") {
					addDsAccTrans(isDocu, false, BOmain.sSAChartAdj, BOmain.dtPostDate, BOmain.dtSADate, BOmain.sSANum, "", "", CurrentAccess.sCompanyCurrency, "", BOmain.sItemCodeNew, "", BOmain.sJobCode, "", "", 1, 0, "", "", "", "", "", "", "", "", generateRef8(BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew), "", getRef10("SAExp"), valuePolarity(BOmain.nSACostNew, isDocu), valuePolarity(BOmain.nSACostNew, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSANum);
					}
				else {
					// Otherwise the old item's inventory is credited at its old cost and location,
					// and any gap between the two costs goes to the adjustment chart.
					addDsAccTrans(isDocu, false, BOmain.sSAChartIvyOld, BOmain.dtPostDate, BOmain.dtSADate, BOmain.sSANum, "", "", CurrentAccess.sCompanyCurrency, "", BOmain.sItemCodeOld, "", BOmain.sJobCode, "", "", 1, 0, "", "", "", "", "", "", "", "", generateRef8(BOmain.sWarehouseCodeOld, BOmain.sSALocationOld, BOmain.sSALotOld), "", getRef10("SAInventory"), valuePolarity(BOmain.nSACostOld, isDocu), valuePolarity(BOmain.nSACostOld, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSANum);
					// With old cost 120 and new cost 100, nDif is 20, giving a debit of 20 so that
					// debits of 100+20 equal the credit of 120. With old 100 and new 120, nDif is
					// -20 and the 20 is credited instead, matching the debit of 120. Equal costs
					// skip this row.
					decimal nDif = BOmain.nSACostOld-BOmain.nSACostNew;
					if (nDif!=0) {
						bool isDebit = true;
						if (nDif<0)isDebit=false;
						// This difference row carries no item code or warehouse reference, only
						// the job code.
						addDsAccTrans(isDocu, isDebit, BOmain.sSAChartAdj, BOmain.dtPostDate, BOmain.dtSADate, BOmain.sSANum, "", "", CurrentAccess.sCompanyCurrency, "", "", "", BOmain.sJobCode, "", "", 1, 0, "", "", "", "", "", "", "", "", "", "", getRef10("SAExp"), valuePolarity(System.Math.Abs(nDif), isDocu), valuePolarity(System.Math.Abs(nDif), isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSANum);
						}
					}
				}
			public void updateAccTransOpenSA(SA BOmain, bool isDocu) {
				// Debits the new item's inventory and credits the adjustment chart with the same
				// nSACostNew. The rows are tagged "OAInventory" and "OAOpen" rather than the SA
				// tags.
				addDsAccTrans(isDocu, true, BOmain.sSAChartIvyNew, BOmain.dtPostDate, BOmain.dtSADate, BOmain.sSANum, "", "", CurrentAccess.sCompanyCurrency, "", BOmain.sItemCodeNew, "Opening Stock", BOmain.sJobCode, "", "", 1, 0, "", "", "", "", "", "", "", "", generateRef8(BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew), "", getRef10("OAInventory"), valuePolarity(BOmain.nSACostNew, isDocu), valuePolarity(BOmain.nSACostNew, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSANum);
				// Unlike the debit, this credit row passes no job code.
				addDsAccTrans(isDocu, false, BOmain.sSAChartAdj, BOmain.dtPostDate, BOmain.dtSADate, BOmain.sSANum, "", "", CurrentAccess.sCompanyCurrency, "", BOmain.sItemCodeNew, "Opening Stock", "", "", "", 1, 0, "", "", "", "", "", "", "", "", generateRef8(BOmain.sWarehouseCodeNew, BOmain.sSALocationNew, BOmain.sSALotNew), "", getRef10("OAOpen"), valuePolarity(BOmain.nSACostNew, isDocu), valuePolarity(BOmain.nSACostNew, isDocu), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", BOmain.sSANum);
				}
			#endregion
		}
}
