/*
 * Builds accounting transaction lines for year-end closing, unbilled posting, unrealised exchange
 * and exchange adjustment. Each line is appended as a new row of the first table of the shared
 * dsAccTrans data set. Each update method works out amounts and the debit or credit side, then
 * fills the long positional argument list of an addDsAccTrans overload. That overload looks up the
 * chart's category code and writes one row. Rows build up in call order; nothing here saves them
 * or checks that they balance. Each method converts its date once to the database string form and
 * uses it for both the PDate and Date columns.
 */
using System;
using System.Data;

using JALRABEX.BusinessLayer;
using JALRABEX.Utility;

namespace JALRABEX.BusinessLogic
{
    public partial class AccountBL
    {
        /// <summary>
        /// Posts one year-end line per row of dt, plus one balancing line to sCloseChart. A row's
        /// amount is Amount, plus Amount2 when bInclude is true. Negative amounts become debits and
        /// positive ones credits, each posted as an absolute value. The signed total goes to
        /// sCloseChart on the opposite side: rows of 100 and -30 post credit 100 and debit 30, then
        /// debit 70 to the closing chart. These calls resolve to the overload that takes a YERef,
        /// which receives sNum.
        /// </summary>
        public void updateAccTransYE(DataTable dt, string sNum, string sCloseChart, string sDate, bool bInclude)
        {
            // amtAcc holds the signed sum of every amount actually posted in the loop.
            decimal amtInc, amtAcc=0;
            string sChart;
            bool bDebit;

            foreach (DataRow dr in dt.Rows)
            {
                if(bInclude)
                    amtInc = JALRABEXConvert.ToDecimal(dr["Amount"]) + JALRABEXConvert.ToDecimal(dr["Amount2"]);
                else
                    amtInc = JALRABEXConvert.ToDecimal(dr["Amount"]);

                // Appending an empty string turns a null or DBNull code into an empty string, so
                // the check below also catches missing codes.
                sChart= dr["sChartCode"] + "";

                // Rows with a zero amount or no chart code are skipped and also left out of
                // amtAcc, so the closing line offsets only the lines that were written.
                if (amtInc == 0 || sChart=="")
                    continue;
                else
                    amtAcc += amtInc;

                if (amtInc < 0)
                    bDebit = true;
                else
                    bDebit = false;

                // Lines carry only positive amounts; the side is carried by bDebit.
                amtInc = Math.Abs(amtInc);

                this.addDsAccTrans(true, bDebit, sChart,
                sDate, sDate, sNum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Year End Closing", "", "", "", 1, 0, "", sNum,
                "", "", "", "", "", "", "", "", "", this.getRef10("YE"), amtInc, amtInc, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");
            }

            // Only the total goes through FixRoundError; the individual lines keep their unrounded
            // amounts.
            amtAcc = JALRABEXMath.FixRoundError(amtAcc);

            // A total that rounds to zero writes no closing line.
            if (amtAcc !=0)
            {
                if (amtAcc < 0)
                    bDebit = false;
                else
                    bDebit = true;

                this.addDsAccTrans(true, bDebit, sCloseChart,
                sDate, sDate, sNum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Year End Closing", "", "", "", 1, 0, "", sNum,
                "", "", "", "", "", "", "", "", "", this.getRef10("YE"), Math.Abs(amtAcc), Math.Abs(amtAcc), 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");
            }
        
        }

        /// <summary>
        /// Writes a single unbilled posting line in company currency at exchange 1, with nAmt as
        /// both TAmt and AAmt. sNum is the document and also goes to Ref5. The caller picks the
        /// side and must post the matching entry itself.
        /// </summary>
        public void updateAccTransUB(DateTime dtDate,bool isDebit, string sChart, string sNum, decimal nAmt)
        {
            string sDate = JALRABEXDate.DateToDBString(dtDate);

            this.addDsAccTrans(true, isDebit, sChart,
                sDate, sDate, sNum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Unbill Posting", "", "", "", 1, 0, "", "",
                "", "", "", sNum, "", "", "", "", this.getRef10("UB"), nAmt, nAmt, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");
                
        }

        /// <summary>
        /// Posts the unrealised exchange difference in the row's nDiff to the row's chart. A zero
        /// difference posts nothing. A positive one is a debit and a negative one a credit of its
        /// absolute value. Only AAmt carries the amount; TAmt stays 0 while the row's own currency
        /// is kept.
        /// </summary>
        public void updateAccTransUnrealise(string sNum, DateTime dtDate, DataRow dr)
        {
            string sDate = JALRABEXDate.DateToDBString(dtDate);

            decimal amt = JALRABEXConvert.ToDecimal(dr["nDiff"]);
            bool bDebit=true;

            if (amt == 0) return;

            if (amt < 0)
            {
                bDebit = false;
                amt = -amt;
            }

            string sRemarks;

            // A row with a document number but no document type gets just that number in its
            // description, exchange 0 and no business partner. Every other row takes the else
            // branch, including a row with neither value.
            if (dr["sDocuType"] + "" == "" && dr["sDocuNum"] + "" != "")
            {
                sRemarks = dr["sDocuNum"] + "";
                this.addDsAccTrans(true, bDebit, dr["sChartCode"] + "",
                sDate, sDate, sNum, "", "", dr["sCurrencyCode"] + "", "", "", "Unrealised Exchange (" + sRemarks + ")", dr["sJobCode"] + "",
                "", "", 0, 0, "","", "", "", "", "", "", "", "", "", this.getRef10("UR"), 0, amt, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");
            }
            else
            {
                string sBP = dr["sBPCode"] + "";
                // The description shows the conversion, such as "<TAmt> * <nRate> - <AAmt>", with
                // "/" in place of "*" when isDivision is true. TAmt is formatted in the row
                // currency and AAmt in company currency.
                sRemarks = JALRABEXUtility.convertAmountToCurrencyFormat(dr["sCurrencyCode"] + "", JALRABEXConvert.ToDecimal(dr["nTAmt"]));

                if (JALRABEXConvert.ToBoolean(dr["isDivision"]))
                    sRemarks += " / " + dr["nRate"];
                else
                    sRemarks += " * " + dr["nRate"];

                sRemarks += " - " + JALRABEXUtility.convertAmountToCurrencyFormat(CurrentAccess.sCompanyCurrency, JALRABEXConvert.ToDecimal(dr["nAAmt"]));

                // The document type and number go to Ref1 and Ref2, and the row's nExchange is
                // kept.
                this.addDsAccTrans(true, bDebit, dr["sChartCode"] + "",
                sDate, sDate, sNum, sBP, "", dr["sCurrencyCode"] + "", "", "", "Unrealised Exchange (" + sRemarks + ")", dr["sJobCode"] + "",
                "", "", JALRABEXConvert.ToDecimal(dr["nExchange"]), 0, "", dr["sDocuType"] + "", dr["sDocuNum"] + "", "", "", "", "", "", "", "", this.getRef10("UR"), 0, amt, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");
            }

        }

        /// <summary>
        /// Same shape as updateAccTransUB, but labelled "Unrealised Exchange" with the "UR" Ref10
        /// code; the caller supplies the side and the amount.
        /// </summary>
        public void updateAccTransUnrealise(string sNum, DateTime dtDate, bool isDebit, string sChart,decimal nAmt)
        {
            string sDate = JALRABEXDate.DateToDBString(dtDate);

            this.addDsAccTrans(true, isDebit, sChart,
                sDate, sDate, sNum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Unrealised Exchange", "", "", "", 1, 0, "", "",
                "", "", "", sNum, "", "", "", "", this.getRef10("UR"), nAmt, nAmt, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");

        }

        /// <summary>
        /// Copies one GL object into a line, keeping its side and its three amounts as given and
        /// adding " (Reverse)" to its description. Any change of sign or side must already be in
        /// bo.
        /// </summary>
        public void updateAccTransUnrealise(DateTime dtDate, GL bo)
        {
            string sDate = JALRABEXDate.DateToDBString(dtDate);

            this.addDsAccTrans(true,bo.isGLDebit, bo.sChartCode,
                sDate, sDate, bo.sDocuNum, bo.sBPCode, "", bo.sCurrencyCode, "", "", bo.sGLDescription + " (Reverse)", bo.sJobCode,
                "", "", bo.nExchange, 0, "", bo.sGLRef_1, bo.sGLRef_2, "", "", "", "", "", "", "", this.getRef10("UR"), bo.nGLTAmt,bo.nGLAAmt,bo.nGLLAmt, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");
        }
  
        /// <summary>
        /// Posts an exchange adjustment for one row as up to three lines: the row's chart, the
        /// offset chart sChart, and a tax line when sTax is not empty. All three share the document
        /// number "XA" followed by the eight-digit yyyyMMdd date.
        /// </summary>
        public void updateAccTransExchangeAdjustment(DateTime dtDate,string sChart, string sTax, DataRow dr)
        {
            string sDate = JALRABEXDate.DateToDBString(dtDate);
            string sNum= "XA" + dtDate.ToString("yyyyMMdd");
            decimal amt = JALRABEXConvert.ToDecimal(dr["AAmt"]);
            bool isDebit = false;
            decimal amtLocal;

            // A negative AAmt makes the row's chart a debit and a positive one a credit; for
            // example, AAmt -25 debits the row chart 25 and credits sChart 25. This is the reverse
            // of the sign rule in the DataRow unrealise method.
            if (amt < 0)
            {
                amt = -amt;
                isDebit = true;
            }

            string sBP = dr["sBPCode"]+"";
            
            this.addDsAccTrans(true, isDebit, dr["sChartCode"] + "",
            sDate, sDate, sNum, sBP, "", dr["sCurrencyCode"] + "", "", "", "Exchange Adjustment", "", "", "",
            JALRABEXConvert.ToDecimal(dr["nExchange"]), 0, "", dr["sDocuType"] + "", dr["sDocuNum"] + "", "", "", "", "", "", "", "", this.getRef10("XA"), 0, amt, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");

            // The offset line always takes the opposite side, in company currency at exchange 1,
            // with sNum also in Ref5.
            this.addDsAccTrans(true, !isDebit, sChart,
            sDate, sDate, sNum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Exchange Adjustment", "", "", "", 1, 0, "", "",
            "", "", "", sNum, "", "", "", "", this.getRef10(DocType+ "Exchange"), amt, amt, 0, 0, 0, 0, 0, 0, 0, "", "", "", "", "", "", "");

            if (sTax != "")
            {
                // The local tax amounts are filled only when the company currency is also the GST
                // currency; otherwise they are 0 while the other tax columns hold amt.
                if (CurrentAccess.sCompanyCurrency == CurrentAccess.sCompanyGstCurrency)
                    amtLocal = amt;
                else
                    amtLocal = 0;

                // The tax line goes to the chart returned by getTaxChartCode, on the same side as
                // the offset line. Its base amounts are zero and amt appears only in the tax
                // columns; Ref3 takes the IRAS code and Ref9 takes sChart. Because its BP argument
                // is empty, addDsAccTrans keeps the partner's UEN in IAFUEN.
                this.addDsAccTrans(true, !isDebit, JALRABEXUtility.getTaxChartCode(sTax,sChart),
                sDate, sDate, sNum, "", "", CurrentAccess.sCompanyCurrency, "", "", "Exchange Adjustment", "", sTax, "", 1, 0, "", "",
                "", JALRABEXUtility.getTaxIrasCode(sTax), "", "", "", "", "", sChart, this.getRef10(DocType + "Gst"), 0, 0, 0, amt, amt, amtLocal, amt, amt, amtLocal, JALRABEXUtility.getBPName(sBP), JALRABEXUtility.getBPUEN(sBP), dr["dtGLDate"] + "", dr["sDocuNum"] + "", "", "Exchange Adjustment", dr["sIAFSourceDocID"] + "");
            }

        }

        /// <summary>
        /// Appends one row to dsAccTrans.Tables[0], copying each argument into its column. This
        /// form leaves YERef and LineNo empty; the other two overloads differ only in filling one
        /// of those from a parameter. Arguments are positional and many share a type, so a shifted
        /// argument can still compile; check each position against this list when editing a call.
        /// </summary>
        public void addDsAccTrans(bool isDocu, bool isDebit, string sChart,
            string sPDate, string sDate, string sDocu, string sBP, string sName, string sCurrency, string sRef, string sItem, string sDescription, string sJob, string sTax,
            string sDueDate, decimal nExchange, decimal nQty, string sEmp, string sRef1, string sRef2, string sRef3, string sRef4, string sRef5, string sRef6, string sRef7, string sRef8, string sRef9,
            string sRef10, decimal nTAmt, decimal nAAmt, decimal nLAmt, decimal nTaxTAmt, decimal nTaxAAmt, decimal nTaxLAmt, decimal nTaxTTotal, decimal nTaxATotal, decimal nTaxLTotal, string sIAFName, string sUEN,
            string sIAFDate, string sInvoice, string sPermit, string sIAFDescription, string sIAFDocu)
        {
            // The chart detail is looked up only to prefix Ref10 with its category code.
            var drc = JALRABEXUtility.getChartDetail(sChart);

            // Rows.Add with no values adds a default row to the table at once, and the columns are
            // then filled in place.
            var dr = dsAccTrans.Tables[0].Rows.Add();

            dr["isDocu"] = isDocu;
            dr["isDebit"] = isDebit;
            dr["COA"] = sChart;
            dr["PDate"] = sPDate;
            dr["Date"] = sDate;
            dr["Docu"] = sDocu;
            dr["BP"] = sBP;
            dr["Name"] = sName;
            dr["Currency"] = sCurrency;
            dr["Exchange"] = nExchange;
            dr["Item"] = sItem;
            dr["Description"] = sDescription;
            dr["Emp"] = sEmp;
            dr["Job"] = sJob;
            dr["Tax"] = sTax;
            dr["DueDate"] = sDueDate;
            dr["Ref"] = sRef;
            dr["Ref1"] = sRef1;
            dr["Ref2"] = sRef2;
            dr["Ref3"] = sRef3;
            dr["Ref4"] = sRef4;
            dr["Ref5"] = sRef5;
            dr["Ref6"] = sRef6;
            dr["Ref7"] = sRef7;
            dr["Ref8"] = sRef8;
            dr["Ref9"] = sRef9;

            // Ref10 is stored as category, bar, code: category C with sRef10 R gives "C|R". An
            // unknown chart gives "|R", so the bar and the code after it are always present.
            if (drc != null)
                dr["Ref10"] = drc["sCategoryCode"] + "|" + sRef10;
            else
                dr["Ref10"] = "|" + sRef10;

            dr["Qty"] = nQty;
            dr["YERef"] = "";
            dr["TAmt"] = nTAmt;
            dr["AAmt"] = nAAmt;
            dr["LAmt"] = nLAmt;
            dr["TaxTAmt"] = nTaxTAmt;
            dr["TaxTTotal"] = nTaxTTotal;
            dr["TaxAAmt"] = nTaxAAmt;
            dr["TaxATotal"] = nTaxATotal;
            dr["TaxLAmt"] = nTaxLAmt;
            dr["TaxLTotal"] = nTaxLTotal;

            dr["IAFName"] = sIAFName;

            // IAFUEN is cleared whenever a business partner code is given; sUEN is kept only on
            // lines without one.
            if (sBP != "")
                dr["IAFUEN"] = "";
            else
                dr["IAFUEN"] = sUEN;

            dr["IAFDate"] = sIAFDate;
            dr["IAFInvoice"] = sInvoice;
            dr["IAFPermit"] = sPermit;
            dr["IAFDescription"] = sIAFDescription;
            // An empty IAFDocu is stored as "NA".
            if (sIAFDocu != "")
                dr["IAFDocu"] = sIAFDocu;
            else
                dr["IAFDocu"] = "NA";

            // Every row starts as not an open item.
            dr["OpenItem"] = false;
            dr["LineNo"] = "";
        }

        /// <summary>
        /// Same as the first overload, except that LineNo comes from sLineNo.
        /// </summary>
        public void addDsAccTrans(bool isDocu, bool isDebit, string sChart,
            string sPDate, string sDate, string sDocu, string sBP, string sName, string sCurrency, string sRef, string sItem, string sDescription, string sJob, string sTax,
            string sDueDate, decimal nExchange, decimal nQty, string sEmp, string sRef1, string sRef2, string sRef3, string sRef4, string sRef5, string sRef6, string sRef7, string sRef8, string sRef9,
            string sRef10, decimal nTAmt, decimal nAAmt, decimal nLAmt, decimal nTaxTAmt, decimal nTaxAAmt, decimal nTaxLAmt, decimal nTaxTTotal, decimal nTaxATotal, decimal nTaxLTotal, string sIAFName, string sUEN,
            string sIAFDate, string sInvoice, string sPermit, string sIAFDescription, string sIAFDocu, string sLineNo)
        {
            var drc = JALRABEXUtility.getChartDetail(sChart);

            var dr = dsAccTrans.Tables[0].Rows.Add();

            dr["isDocu"] = isDocu;
            dr["isDebit"] = isDebit;
            dr["COA"] = sChart;
            dr["PDate"] = sPDate;
            dr["Date"] = sDate;
            dr["Docu"] = sDocu;
            dr["BP"] = sBP;
            dr["Name"] = sName;
            dr["Currency"] = sCurrency;
            dr["Exchange"] = nExchange;
            dr["Item"] = sItem;
            dr["Description"] = sDescription;
            dr["Emp"] = sEmp;
            dr["Job"] = sJob;
            dr["Tax"] = sTax;
            dr["DueDate"] = sDueDate;
            dr["Ref"] = sRef;
            dr["Ref1"] = sRef1;
            dr["Ref2"] = sRef2;
            dr["Ref3"] = sRef3;
            dr["Ref4"] = sRef4;
            dr["Ref5"] = sRef5;
            dr["Ref6"] = sRef6;
            dr["Ref7"] = sRef7;
            dr["Ref8"] = sRef8;
            dr["Ref9"] = sRef9;

            if (drc != null)
                dr["Ref10"] = drc["sCategoryCode"] + "|" + sRef10;
            else
                dr["Ref10"] = "|" + sRef10;

            dr["Qty"] = nQty;
            dr["YERef"] = "";
            dr["TAmt"] = nTAmt;
            dr["AAmt"] = nAAmt;
            dr["LAmt"] = nLAmt;
            dr["TaxTAmt"] = nTaxTAmt;
            dr["TaxTTotal"] = nTaxTTotal;
            dr["TaxAAmt"] = nTaxAAmt;
            dr["TaxATotal"] = nTaxATotal;
            dr["TaxLAmt"] = nTaxLAmt;
            dr["TaxLTotal"] = nTaxLTotal;

            dr["IAFName"] = sIAFName;

            if (sBP != "")
                dr["IAFUEN"] = "";
            else
                dr["IAFUEN"] = sUEN;

            dr["IAFDate"] = sIAFDate;
            dr["IAFInvoice"] = sInvoice;
            dr["IAFPermit"] = sPermit;
            dr["IAFDescription"] = sIAFDescription;
            if (sIAFDocu != "")
                dr["IAFDocu"] = sIAFDocu;
            else
                dr["IAFDocu"] = "NA";

            dr["OpenItem"] = false;
            dr["LineNo"] = sLineNo;
        }

        /// <summary>
        /// Same as the first overload, but with sYERef after sEmp, stored in YERef; the year-end
        /// method's calls resolve to this form.
        /// </summary>
        public void addDsAccTrans(bool isDocu, bool isDebit, string sChart,
            string sPDate, string sDate, string sDocu, string sBP, string sName, string sCurrency, string sRef, string sItem, string sDescription, string sJob, string sTax,
            string sDueDate, decimal nExchange, decimal nQty, string sEmp, string sYERef, string sRef1, string sRef2, string sRef3, string sRef4, string sRef5, string sRef6, string sRef7, string sRef8, string sRef9,
            string sRef10, decimal nTAmt, decimal nAAmt, decimal nLAmt, decimal nTaxTAmt, decimal nTaxAAmt, decimal nTaxLAmt, decimal nTaxTTotal, decimal nTaxATotal, decimal nTaxLTotal, string sIAFName, string sUEN,
            string sIAFDate, string sInvoice, string sPermit, string sIAFDescription, string sIAFDocu)
        {
            var drc = JALRABEXUtility.getChartDetail(sChart);

            var dr = dsAccTrans.Tables[0].Rows.Add();

            dr["isDocu"] = isDocu;
            dr["isDebit"] = isDebit;
            dr["COA"] = sChart;
            dr["PDate"] = sPDate;
            dr["Date"] = sDate;
            dr["Docu"] = sDocu;
            dr["BP"] = sBP;
            dr["Name"] = sName;
            dr["Currency"] = sCurrency;
            dr["Exchange"] = nExchange;
            dr["Item"] = sItem;
            dr["Description"] = sDescription;
            dr["Emp"] = sEmp;
            dr["Job"] = sJob;
            dr["Tax"] = sTax;
            dr["DueDate"] = sDueDate;
            dr["Ref"] = sRef;
            dr["Ref1"] = sRef1;
            dr["Ref2"] = sRef2;
            dr["Ref3"] = sRef3;
            dr["Ref4"] = sRef4;
            dr["Ref5"] = sRef5;
            dr["Ref6"] = sRef6;
            dr["Ref7"] = sRef7;
            dr["Ref8"] = sRef8;
            dr["Ref9"] = sRef9;

            if (drc != null)
                dr["Ref10"] = drc["sCategoryCode"] + "|" + sRef10;
            else
                dr["Ref10"] = "|" + sRef10;

            dr["Qty"] = nQty;
            dr["YERef"] = sYERef;
            dr["TAmt"] = nTAmt;
            dr["AAmt"] = nAAmt;
            dr["LAmt"] = nLAmt;
            dr["TaxTAmt"] = nTaxTAmt;
            dr["TaxTTotal"] = nTaxTTotal;
            dr["TaxAAmt"] = nTaxAAmt;
            dr["TaxATotal"] = nTaxATotal;
            dr["TaxLAmt"] = nTaxLAmt;
            dr["TaxLTotal"] = nTaxLTotal;

            dr["IAFName"] = sIAFName;

            if (sBP != "")
                dr["IAFUEN"] = "";
            else
                dr["IAFUEN"] = sUEN;

            dr["IAFDate"] = sIAFDate;
            dr["IAFInvoice"] = sInvoice;
            dr["IAFPermit"] = sPermit;
            dr["IAFDescription"] = sIAFDescription;
            if (sIAFDocu != "")
                dr["IAFDocu"] = sIAFDocu;
            else
                dr["IAFDocu"] = "NA";

            dr["OpenItem"] = false;
            dr["LineNo"] = "";
        }
    }
}
