/*
 * Builds the JSON text of a GST return, either from values a caller has placed in this object's
 * public fields or from one of several fixed sandbox bodies. A caller constructs the object with a
 * return type, assigns the fields it needs, and then calls GenerateJson, optionally naming a case.
 * The Actual case uses the stored type to pick one of three builders. Each builder lays the fields
 * out as a nested anonymous object and hands it to JavaScriptSerializer. Every other case ignores
 * both the fields and the type and serialises literal values instead. Nothing is checked or
 * computed along the way: amounts, flags and dates are only turned into strings, so every value in
 * the output is a string.
 */
using System;
using System.Web.Script.Serialization;

namespace JALRABEX.Utility
{
    /// <summary>
    /// Keeps one return's data in public fields that callers write directly. The only other state
    /// is the return type, fixed at construction. Generating JSON never changes a field, so
    /// GenerateJson can be called any number of times and always reflects the fields as they stand
    /// at that call. No property wraps the fields, so nothing stops a caller from leaving a field
    /// at its default or storing an out-of-range value; that value is then serialised like any
    /// other.
    /// </summary>
    public class NorsaVexGstReturn
    {
        /// <summary>
        /// Set only by the constructor and read only when GenerateJson handles the Actual case,
        /// where it chooses among the F5, F7 and F8 builders. An enum value other than those three
        /// makes the Actual case return an empty string, and the sandbox cases never look at it.
        /// </summary>
        private NorsaVexGstReturnType _GSTReturnType;

        /// <summary>
        /// Written unchanged as returnPeriod.taxReferenceNumber in all three Actual bodies, with no
        /// format or length check. Because the field is public, a caller can set it to null, which
        /// the serializer writes as JSON null rather than as text.
        /// </summary>
        public string _taxRefNo = "";
        /// <summary>
        /// Both period dates are written with the custom format yyyy-MM-dd, so any time of day is
        /// dropped. A date left at its default comes out as "0001-01-01", and nothing checks that
        /// the start falls on or before the end.
        /// </summary>
        public DateTime _dtPeriodStart = DateTime.MinValue;
        public DateTime _dtPeriodEnd = DateTime.MinValue;
        /// <summary>
        /// The supply, purchase, revenue and similar totals are int, so they hold whole amounts
        /// only and are written with plain ToString: 1231706 becomes "1231706" and -2500 becomes
        /// "-2500". A fractional amount has to be rounded by the caller before it is stored, and
        /// the int range caps each total at 2147483647.
        /// </summary>
        public int _totStdSupply = 0;
        /// <summary>
        /// Standard-rated, zero-rated and exempt totals go out together in the salesSupply section
        /// of every Actual body, as totalStandardRatedSupply, totalZeroRatedSupply and
        /// totalExemptedSupply.
        /// </summary>
        public int _totZeroSupply = 0;
        public int _totExemptSupply = 0;
        /// <summary>
        /// Written as purchase.totalTaxablePurchases in all three Actual bodies, and it is the only
        /// key in that section.
        /// </summary>
        public int _totTaxPurchase = 0;
        /// <summary>
        /// Tax amounts are decimal and are written with the "0.00" format, which always shows
        /// exactly two decimal places. For example, 785.4 becomes "785.40", 0 becomes "0.00", and a
        /// value with more places is rounded to two. The decimal separator comes from the current
        /// culture, as with any ToString that takes a custom format.
        /// </summary>
        public decimal _outputTaxDue = 0;
        /// <summary>
        /// Output tax and input tax are the only tax-section keys in the F5 and F8 bodies; the F7
        /// body adds two more from the fields below.
        /// </summary>
        public decimal _inputTaxRefund = 0;
        /// <summary>
        /// _prevGSTPaid and _netDifference are read only by GenerateJson_F7, which writes them as
        /// tax.previouslyPaidOut and tax.decrease; values set on an F5 or F8 object never reach the
        /// output.
        /// </summary>
        public decimal _prevGSTPaid = 0;
        /// <summary>
        /// Not derived from the other tax fields: whatever the caller stores here is written as
        /// decrease, whether or not it agrees with the output, input and previously paid amounts
        /// beside it.
        /// </summary>
        public decimal _netDifference = 0;
        /// <summary>
        /// Although it sits among the tax fields, this int goes out as
        /// specialAdjustment.totalValueGoodsSupplied in every Actual body.
        /// </summary>
        public int _totValueScheme = 0;
        /// <summary>
        /// Each adjustment flag is paired with the amount declared after it. The flag is written as
        /// "TRUE" or "FALSE" and the amount as a two-place string. Both are always written, so a
        /// false flag still sends its amount, and a nonzero amount left under a false flag reaches
        /// the JSON unchanged.
        /// </summary>
        public bool _touristRefundChk = false;
        /// <summary>
        /// Written as touristRefundAmount with two decimals; Sandbox_Testing_1 shows it at 1234.56
        /// under a "TRUE" flag.
        /// </summary>
        public decimal _touristRefundAmt = 0;
        public bool _badDebtChk = false;
        /// <summary>
        /// Paired with _badDebtChk just above and written with two decimals in the
        /// specialAdjustment section.
        /// </summary>
        public decimal _badDebtReliefClaimAmt = 0;
        public bool _preRegistrationChk = false;
        /// <summary>
        /// The last pair in specialAdjustment: the pre-registration flag and its two-place amount.
        /// </summary>
        public decimal _preRegistrationClaimAmt = 0;
        /// <summary>
        /// _revenue is an int written as revenue.revenue in every Actual body. Nothing here
        /// computes it. In Sandbox_Testing_4 the value 1758803 is the sum of the 1231706
        /// standard-rated and 527097 zero-rated supplies.
        /// </summary>
        public int _revenue = 0;
        /// <summary>
        /// _RCLVGChk through _totOwnImpLVGAmt feed the reverseChargeOnLowValueGoods,
        /// overseasVendorRegistration and ownImportLowValueGoods sections. Only GenerateJson_F5 and
        /// GenerateJson_F8 write these sections, so on an F7 object the fields are ignored. Each
        /// flag is again followed by an int total that is written whether or not the flag is set.
        /// </summary>
        public bool _RCLVGChk = false;
        /// <summary>
        /// Feeds reverseChargeOnLowValueGoods.totalImportLowValueGoods, so it belongs to the
        /// _RCLVGChk flag above.
        /// </summary>
        public int _totImpServLVGAmt = 0;
        /// <summary>
        /// _OVRRSChk and the three fields after it form one section, overseasVendorRegistration,
        /// which holds two flag-and-total pairs: remote services, and redeliveries by marketplace
        /// operators.
        /// </summary>
        public bool _OVRRSChk = false;
        public int _totRemServAmt = 0;
        /// <summary>
        /// The second flag-and-total pair inside overseasVendorRegistration; Sandbox_GST_F8 shows
        /// it set with a total of 1016.
        /// </summary>
        public bool _RedlvrMktOprLVGChk = false;
        public int _totRedlvrMktOprLVGAmt = 0;
        /// <summary>
        /// Feeds ownImportLowValueGoods, the last of the three low-value-goods sections.
        /// </summary>
        public bool _OwnImpLVGChk = false;
        public int _totOwnImpLVGAmt = 0;
        /// <summary>
        /// _RCChk through _totDigitalServAmt feed reverseChargeTotalImportedServices, which only
        /// GenerateJson_F7 writes, so on an F5 or F8 object these four fields are ignored. The two
        /// flags become "TRUE" or "FALSE", and the two totals are whole numbers.
        /// </summary>
        public bool _RCChk = false;
        public int _totImpServAmt = 0;
        public bool _OVRChk = false;
        /// <summary>
        /// A whole-number total written as totalDigitalServices beside the _OVRChk flag.
        /// </summary>
        public int _totDigitalServAmt = 0;
        /// <summary>
        /// _defImpPayableAmt and _defTotalGoodsImp are the two deferred-import values that every
        /// Actual body writes, as gstOnDeferredImportPayable and totalTransactionsGoodsImported.
        /// The five fields between them are read only by GenerateJson_F7.
        /// </summary>
        public decimal _defImpPayableAmt = 0;
        /// <summary>
        /// None of the F7 deferred fields is computed from another; each is written as stored, and
        /// any relation between previously paid, increase and payable is left to the caller.
        /// </summary>
        public decimal _prevDefImpGSTPayable = 0;
        public decimal _diffDefImpGSTPayable = 0;
        /// <summary>
        /// Written as deferredImportNetGSTIncrease with two decimals, while the fixed F7 samples
        /// give that key whole-number text such as "1430741".
        /// </summary>
        public decimal _diffDefImpNetGST = 0;
        /// <summary>
        /// _diffDefTotalTaxAmt and _defTotalTaxAmt go out as deferredImportTotalTaxAmt and
        /// grandTotalTaxDue. Those two keys appear only in GenerateJson_F7, and none of the fixed
        /// F7 samples carries them.
        /// </summary>
        public decimal _diffDefTotalTaxAmt = 0;
        /// <summary>
        /// Not summed from the deferred or tax fields; the stored value is written as is.
        /// </summary>
        public decimal _defTotalTaxAmt = 0;
        /// <summary>
        /// An int, so the goods-imported total holds whole amounts only; for example, 35742 becomes
        /// "35742".
        /// </summary>
        public int _defTotalGoodsImp = 0;
        /// <summary>
        /// Read only by GenerateJson_F7, which wraps it in a section of the same name. The text is
        /// written as is, with no length limit applied.
        /// </summary>
        public string _descriptionOfError = "";
        /// <summary>
        /// The two declaration flags go out as "TRUE"/"FALSE" strings in the F5, F7 and F8 bodies.
        /// </summary>
        public bool _declareTrueCompleteChk = false;
        /// <summary>
        /// bool.ToString gives "True" or "False", and ToUpper turns that into the upper-case form
        /// the bodies send. Every flag in this class, not only these two, goes through the same
        /// conversion.
        /// </summary>
        public bool _declareIncRtnFalseInfoChk = false;
        /// <summary>
        /// The designation and the three contact fields are copied into the declaration section
        /// exactly as set, with no trimming, format or length check. Sandbox_Testing_2 shows these
        /// keys holding text that is over-long or not shaped like a phone number or email.
        /// </summary>
        public string _declarantDesgtn = "";
        /// <summary>
        /// An empty default is written as "" rather than left out, because every key in every body
        /// is always present.
        /// </summary>
        public string _contactPerson = "";
        public string _contactNumber = "";
        public string _contactEmail = "";
        /// <summary>
        /// The grp1, grp2 and grp3 fields make up declarationOfCreditAndDebitNotesForBox4 in every
        /// Actual body, each key matching its field name without the leading underscore. Flags
        /// become "TRUE" or "FALSE". Reason texts go out as set, even when the flag beside them is
        /// false, and an empty reason is written as an empty string.
        /// </summary>
        public bool _grp1BadDebtRecoveryChk = false;
        public bool _grp1PriorToRegChk = false;
        public bool _grp1OtherReasonChk = false;
        /// <summary>
        /// Free text for the grp1 other-reason flag just above it; nothing ties whether it is
        /// filled to that flag.
        /// </summary>
        public string _grp1OtherReasons = "";
        /// <summary>
        /// Group 2 has four flags and one reason text, the most of the three groups.
        /// </summary>
        public bool _grp2TouristRefundChk = false;
        public bool _grp2AppvBadDebtReliefChk = false;
        public bool _grp2CreditNotesChk = false;
        public bool _grp2OtherReasonsChk = false;
        /// <summary>
        /// Free text paired with _grp2OtherReasonsChk; Sandbox_Testing_3 and Sandbox_GST_F5 show
        /// that flag set with a short reason.
        /// </summary>
        public string _grp2OtherReasons = "";
        /// <summary>
        /// Group 3 carries only a credit-notes flag and an other-reasons pair.
        /// </summary>
        public bool _grp3CreditNotesChk = false;
        public bool _grp3OtherReasonsChk = false;
        /// <summary>
        /// The last reason text; all twelve credit-note keys appear in the output whatever is set.
        /// </summary>
        public string _grp3OtherReasons = "";

        /// <summary>
        /// Fixes the return type for the life of the object, so producing a different form needs a
        /// new instance. Every public field keeps its declared default until the caller assigns it.
        /// </summary>
        public NorsaVexGstReturn(NorsaVexGstReturnType type)
        {
            _GSTReturnType = type;
        }
        
        /// <summary>
        /// Shorthand for the Actual case, so the result depends on the stored type and on the field
        /// values at the moment of the call.
        /// </summary>
        public string GenerateJson()
        {
            // Delegates rather than repeating the dispatch, so any change to the case handling
            // below applies here as well.
            return this.GenerateJson(NorsaVexGstReturnCase.Actual);
        }

        /// <summary>
        /// Returns the serialised body for the requested case. For Actual, the stored type picks
        /// the builder. Each sandbox case returns its fixed body whatever type was passed to the
        /// constructor, so an object built as F5 can still return Sandbox_GST_F7's F7 body. A case
        /// that matches no branch, or an Actual request whose stored type is not F5, F7 or F8,
        /// falls through and returns the empty string.
        /// </summary>
        public string GenerateJson(NorsaVexGstReturnCase gstcase)
        {
            // Starts empty so that an unmatched case or type yields "" rather than null or an
            // exception; callers can test for an empty result.
            string strReturn = "";

            // This is the only branch that reads the object's fields; every branch after it
            // serialises literals.
            if (gstcase == NorsaVexGstReturnCase.Actual)
            {
                // The else-if chain runs at most one builder, chosen by the stored type alone.
                if (_GSTReturnType == NorsaVexGstReturnType.F5) strReturn = GenerateJson_F5();
                else if (_GSTReturnType == NorsaVexGstReturnType.F7) strReturn = GenerateJson_F7();
                else if (_GSTReturnType == NorsaVexGstReturnType.F8) strReturn = GenerateJson_F8();
            }
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Example) strReturn = Sandbox_Example();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_1) strReturn = Sandbox_Testing_1();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_2) strReturn = Sandbox_Testing_2();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_3) strReturn = Sandbox_Testing_3();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_4) strReturn = Sandbox_Testing_4();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_5) strReturn = Sandbox_Testing_5();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_6) strReturn = Sandbox_Testing_6();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_Testing_7) strReturn = Sandbox_Testing_7();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_GST_F5) strReturn = Sandbox_GST_F5();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_GST_F7) strReturn = Sandbox_GST_F7();
            else if (gstcase == NorsaVexGstReturnCase.Sandbox_GST_F8) strReturn = Sandbox_GST_F8();

            // The string comes straight from the serializer, which writes compact JSON with no
            // indentation or line breaks.
            return strReturn;
        }
        
        /// <summary>
        /// Builds the F5 body from the current fields. Property names of the anonymous object
        /// become JSON keys, and each nested anonymous object becomes a nested JSON object. The
        /// result has twelve sections: return period, sales, purchase, tax, special adjustment,
        /// revenue, three low-value-goods sections, deferred import, declaration and credit-note
        /// groups. For example, _outputTaxDue 808.43 with _RCLVGChk true and _totImpServLVGAmt 114
        /// is written as "808.43", "TRUE" and "114". No F7-only field is read.
        /// </summary>
        private string GenerateJson_F5()
        {
            // A new JavaScriptSerializer is made on each call, so no settings or state carry over
            // between calls. The returnType literal "F5" is fixed here, and only the dispatch in
            // GenerateJson ties this method to objects constructed as F5.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = _taxRefNo,
                            returnType = "F5",
                            periodStart = _dtPeriodStart.ToString("yyyy-MM-dd"),
                            periodEnd = _dtPeriodEnd.ToString("yyyy-MM-dd")
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = _totStdSupply.ToString(),
                            totalZeroRatedSupply = _totZeroSupply.ToString(),
                            totalExemptedSupply = _totExemptSupply.ToString()
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = _totTaxPurchase.ToString()
                        },
                        tax = new
                        {
                            outputTaxDue = _outputTaxDue.ToString("0.00"),
                            inputTaxRefund = _inputTaxRefund.ToString("0.00")
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = _totValueScheme.ToString(),
                            gstOnTouristRefundAmount = _touristRefundChk.ToString().ToUpper(),
                            touristRefundAmount = _touristRefundAmt.ToString("0.00"),
                            gstOnBadDebtsIRASClaim = _badDebtChk.ToString().ToUpper(),
                            irasClaimOnBadDebtsAmount = _badDebtReliefClaimAmt.ToString("0.00"),
                            gstOnWhatWasherBeforeRegisteredGST = _preRegistrationChk.ToString().ToUpper(),
                            whatWasherBeforeRegisteredGSTAmount = _preRegistrationClaimAmt.ToString("0.00"),
                        },
                        revenue = new
                        {
                            revenue = _revenue.ToString()
                        },
                        reverseChargeOnLowValueGoods = new
                        {
                            reverseChargeOnLowValueGoods = _RCLVGChk.ToString().ToUpper(),
                            totalImportLowValueGoods = _totImpServLVGAmt.ToString()
                        },
                        overseasVendorRegistration = new
                        {
                            overseasVendorRegistration = _OVRRSChk.ToString().ToUpper(),
                            totalRemoteServicesAmount = _totRemServAmt.ToString(),
                            redeliveriesMarketPlaceOperatorLowValueGoods = _RedlvrMktOprLVGChk.ToString().ToUpper(),
                            totalRedeliveriesMarketPlaceOperatorLowValueGoods = _totRedlvrMktOprLVGAmt.ToString()
                        },
                        ownImportLowValueGoods = new
                        {
                            ownImportLowValueGoods = _OwnImpLVGChk.ToString().ToUpper(),
                            totalOwnImportLowValueGoods = _totOwnImpLVGAmt.ToString()
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = _defImpPayableAmt.ToString("0.00"),
                            totalTransactionsGoodsImported = _defTotalGoodsImp.ToString()
                        },
                        declaration = new
                        {

                            declareTrueCompleteChk = _declareTrueCompleteChk.ToString().ToUpper(),
                            declareIncRtnFalseInfoChk = _declareIncRtnFalseInfoChk.ToString().ToUpper(),
                            declarantDesgtn = _declarantDesgtn,
                            contactPerson = _contactPerson,
                            contactNumber = _contactNumber,
                            contactEmail = _contactEmail
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = _grp1BadDebtRecoveryChk.ToString().ToUpper(),
                            grp1PriorToRegChk = _grp1PriorToRegChk.ToString().ToUpper(),
                            grp1OtherReasonChk = _grp1OtherReasonChk.ToString().ToUpper(),
                            grp1OtherReasons = _grp1OtherReasons,
                            grp2TouristRefundChk = _grp2TouristRefundChk.ToString().ToUpper(),
                            grp2AppvBadDebtReliefChk = _grp2AppvBadDebtReliefChk.ToString().ToUpper(),
                            grp2CreditNotesChk = _grp2CreditNotesChk.ToString().ToUpper(),
                            grp2OtherReasonsChk = _grp2OtherReasonsChk.ToString().ToUpper(),
                            grp2OtherReasons = _grp2OtherReasons,
                            grp3CreditNotesChk = _grp3CreditNotesChk.ToString().ToUpper(),
                            grp3OtherReasonsChk = _grp3OtherReasonsChk.ToString().ToUpper(),
                            grp3OtherReasons = _grp3OtherReasons
                        }
               


                    }
                );

            return strReturn;
        }
        
        /// <summary>
        /// Builds the F7 body. Compared with F5, it adds previouslyPaidOut and decrease to the tax
        /// section and writes reverseChargeTotalImportedServices in place of the three
        /// low-value-goods sections. It also widens deferredImport to seven keys and adds a
        /// descriptionOfError section. Nothing is derived. To send Sandbox_Testing_6's figures
        /// (86219.59 output, 93254.95 input, -4034.69 previously paid and -3000.67 decrease), the
        /// caller sets all four fields itself, the last being 86219.59 − 93254.95 + 4034.69.
        /// </summary>
        private string GenerateJson_F7()
        {
            // Reads _RCChk, _totImpServAmt, _OVRChk and _totDigitalServAmt for its
            // imported-services section, so low-value-goods fields set on an F7 object never reach
            // this output.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = _taxRefNo,
                            returnType = "F7",
                            periodStart = _dtPeriodStart.ToString("yyyy-MM-dd"),
                            periodEnd = _dtPeriodEnd.ToString("yyyy-MM-dd")
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = _totStdSupply.ToString(),
                            totalZeroRatedSupply = _totZeroSupply.ToString(),
                            totalExemptedSupply = _totExemptSupply.ToString()
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = _totTaxPurchase.ToString()
                        },
                        tax = new
                        {
                            outputTaxDue = _outputTaxDue.ToString("0.00"),
                            inputTaxRefund = _inputTaxRefund.ToString("0.00"),
                            previouslyPaidOut = _prevGSTPaid.ToString("0.00"),
                            decrease = _netDifference.ToString("0.00"),

                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = _totValueScheme.ToString(),
                            gstOnTouristRefundAmount = _touristRefundChk.ToString().ToUpper(),
                            touristRefundAmount = _touristRefundAmt.ToString("0.00"),
                            gstOnBadDebtsIRASClaim = _badDebtChk.ToString().ToUpper(),
                            irasClaimOnBadDebtsAmount = _badDebtReliefClaimAmt.ToString("0.00"),
                            gstOnWhatWasherBeforeRegisteredGST = _preRegistrationChk.ToString().ToUpper(),
                            whatWasherBeforeRegisteredGSTAmount = _preRegistrationClaimAmt.ToString("0.00"),
                        },
                        revenue = new
                        {
                            revenue = _revenue.ToString()
                        },
                        
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = _RCChk.ToString().ToUpper(),
                            totalImportedServices = _totImpServAmt.ToString(),
                            overseasVendorResgistration = _OVRChk.ToString().ToUpper(),
                            totalDigitalServices = _totDigitalServAmt.ToString()
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = _defImpPayableAmt.ToString("0.00"),
                            previouslyPaidDeferredImportGST = _prevDefImpGSTPayable.ToString("0.00"),
                            deferredImportIncrease = _diffDefImpGSTPayable.ToString("0.00"),
                            deferredImportNetGSTIncrease = _diffDefImpNetGST.ToString("0.00"),
                            deferredImportTotalTaxAmt = _diffDefTotalTaxAmt.ToString("0.00"),
                            grandTotalTaxDue = _defTotalTaxAmt.ToString("0.00"),
                            totalTransactionsGoodsImported = _defTotalGoodsImp.ToString()
                        },
                        descriptionOfError = new
                        {
                            descriptionOfError = _descriptionOfError
                        },
                        declaration = new
                        {

                            declareTrueCompleteChk = _declareTrueCompleteChk.ToString().ToUpper(),
                            declareIncRtnFalseInfoChk = _declareIncRtnFalseInfoChk.ToString().ToUpper(),
                            declarantDesgtn = _declarantDesgtn,
                            contactPerson = _contactPerson,
                            contactNumber = _contactNumber,
                            contactEmail = _contactEmail
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = _grp1BadDebtRecoveryChk.ToString().ToUpper(),
                            grp1PriorToRegChk = _grp1PriorToRegChk.ToString().ToUpper(),
                            grp1OtherReasonChk = _grp1OtherReasonChk.ToString().ToUpper(),
                            grp1OtherReasons = _grp1OtherReasons,
                            grp2TouristRefundChk = _grp2TouristRefundChk.ToString().ToUpper(),
                            grp2AppvBadDebtReliefChk = _grp2AppvBadDebtReliefChk.ToString().ToUpper(),
                            grp2CreditNotesChk = _grp2CreditNotesChk.ToString().ToUpper(),
                            grp2OtherReasonsChk = _grp2OtherReasonsChk.ToString().ToUpper(),
                            grp2OtherReasons = _grp2OtherReasons,
                            grp3CreditNotesChk = _grp3CreditNotesChk.ToString().ToUpper(),
                            grp3OtherReasonsChk = _grp3OtherReasonsChk.ToString().ToUpper(),
                            grp3OtherReasons = _grp3OtherReasons
                        }



                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Builds the final (F8) return body. Its sections match F5, and every flag in this body,
        /// including the two declaration check flags, is a "TRUE"/"FALSE" string.
        /// </summary>
        private string GenerateJson_F8()
        {
            // Apart from the "F8" literal, the object built here matches GenerateJson_F5's key for
            // key, and Sandbox_GST_F8 has the same keys. These three bodies therefore stay alike
            // only as long as a change to one is repeated in the others. Like F5, it writes none
            // of the F7-only fields, such as _prevGSTPaid or _descriptionOfError.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = _taxRefNo,
                            returnType = "F8",
                            periodStart = _dtPeriodStart.ToString("yyyy-MM-dd"),
                            periodEnd = _dtPeriodEnd.ToString("yyyy-MM-dd")
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = _totStdSupply.ToString(),
                            totalZeroRatedSupply = _totZeroSupply.ToString(),
                            totalExemptedSupply = _totExemptSupply.ToString()
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = _totTaxPurchase.ToString()
                        },
                        tax = new
                        {
                            outputTaxDue = _outputTaxDue.ToString("0.00"),
                            inputTaxRefund = _inputTaxRefund.ToString("0.00")
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = _totValueScheme.ToString(),
                            gstOnTouristRefundAmount = _touristRefundChk.ToString().ToUpper(),
                            touristRefundAmount = _touristRefundAmt.ToString("0.00"),
                            gstOnBadDebtsIRASClaim = _badDebtChk.ToString().ToUpper(),
                            irasClaimOnBadDebtsAmount = _badDebtReliefClaimAmt.ToString("0.00"),
                            gstOnWhatWasherBeforeRegisteredGST = _preRegistrationChk.ToString().ToUpper(),
                            whatWasherBeforeRegisteredGSTAmount = _preRegistrationClaimAmt.ToString("0.00"),
                        },
                        revenue = new
                        {
                            revenue = _revenue.ToString()
                        },
                        reverseChargeOnLowValueGoods = new
                        {
                            reverseChargeOnLowValueGoods = _RCLVGChk.ToString().ToUpper(),
                            totalImportLowValueGoods = _totImpServLVGAmt.ToString()
                        },
                        overseasVendorRegistration = new
                        {
                            overseasVendorRegistration = _OVRRSChk.ToString().ToUpper(),
                            totalRemoteServicesAmount = _totRemServAmt.ToString(),
                            redeliveriesMarketPlaceOperatorLowValueGoods = _RedlvrMktOprLVGChk.ToString().ToUpper(),
                            totalRedeliveriesMarketPlaceOperatorLowValueGoods = _totRedlvrMktOprLVGAmt.ToString()
                        },
                        ownImportLowValueGoods = new
                        {
                            ownImportLowValueGoods = _OwnImpLVGChk.ToString().ToUpper(),
                            totalOwnImportLowValueGoods = _totOwnImpLVGAmt.ToString()
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = _defImpPayableAmt.ToString("0.00"),
                            totalTransactionsGoodsImported = _defTotalGoodsImp.ToString()
                        },
                        declaration = new
                        {

                            declareTrueCompleteChk = _declareTrueCompleteChk.ToString().ToUpper(),
                            declareIncRtnFalseInfoChk = _declareIncRtnFalseInfoChk.ToString().ToUpper(),
                            declarantDesgtn = _declarantDesgtn,
                            contactPerson = _contactPerson,
                            contactNumber = _contactNumber,
                            contactEmail = _contactEmail
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = _grp1BadDebtRecoveryChk.ToString().ToUpper(),
                            grp1PriorToRegChk = _grp1PriorToRegChk.ToString().ToUpper(),
                            grp1OtherReasonChk = _grp1OtherReasonChk.ToString().ToUpper(),
                            grp1OtherReasons = _grp1OtherReasons,
                            grp2TouristRefundChk = _grp2TouristRefundChk.ToString().ToUpper(),
                            grp2AppvBadDebtReliefChk = _grp2AppvBadDebtReliefChk.ToString().ToUpper(),
                            grp2CreditNotesChk = _grp2CreditNotesChk.ToString().ToUpper(),
                            grp2OtherReasonsChk = _grp2OtherReasonsChk.ToString().ToUpper(),
                            grp2OtherReasons = _grp2OtherReasons,
                            grp3CreditNotesChk = _grp3CreditNotesChk.ToString().ToUpper(),
                            grp3OtherReasonsChk = _grp3OtherReasonsChk.ToString().ToUpper(),
                            grp3OtherReasons = _grp3OtherReasons
                        }



                    }
                );

            return strReturn;
        }


        /// <summary>
        /// Fixed F5 body built from literals; it reads neither the fields nor the stored type. It
        /// pairs a negative standard-rated supply of -2500 with an output tax of -2501.01. It
        /// carries reverseChargeTotalImportedServices instead of the three low-value-goods sections
        /// that GenerateJson_F5 writes, so its shape differs from that builder's.
        /// </summary>
        private string Sandbox_Example()
        {
            // All values are already strings, so the serializer only quotes and escapes them.
            // Numbers such as "-2500" reach the JSON as text, the same way the Actual builders
            // send theirs.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180002904N",
                            returnType = "F5",
                            periodStart = "2020-04-01",
                            periodEnd = "2020-06-30"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "-2500",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "0"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "5000"
                        },
                        tax = new
                        {
                            outputTaxDue = "-2501.01",
                            inputTaxRefund = "0.00"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "6000",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "0"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "0.00",
                            totalTransactionsGoodsImported = "0"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "Director",
                            contactPerson = "Example_F5",
                            contactNumber = "87654321",
                            contactEmail = "test@iras.gov.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F5 body with zero sales and zero output tax, 31441 of taxable purchases with input
        /// tax 2200.88, a tourist refund flagged "TRUE" with amount 1234.56, and deferred-import
        /// GST 234.51 on goods of 3350. Like Sandbox_Example, it uses the imported-services
        /// section.
        /// </summary>
        private string Sandbox_Testing_1()
        {
            // The comma on its own line after returnPeriod only separates the first two members;
            // the object has the same members as the neighbouring bodies.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180002904N",
                            returnType = "F5",
                            periodStart = "2020-04-01",
                            periodEnd = "2020-06-30"
                        }
                        ,
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "0",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "0"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "31441"
                        },
                        tax = new
                        {
                            outputTaxDue = "0.00",
                            inputTaxRefund = "2200.88"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "23456",
                            gstOnTouristRefundAmount = "TRUE",
                            touristRefundAmount = "1234.56",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "0"
                        },   
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "234.51",
                            totalTransactionsGoodsImported = "3350"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "Director",
                            contactPerson = "Sandbox_Testing_1",
                            contactNumber = "87654321",
                            contactEmail = "test@sandbox.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F5 body whose values do not fit the formats the Actual builders write. It has
        /// decimals and minus signs in totals that GenerateJson_F5 takes from ints, and a
        /// three-place tax amount, "456.874". Numeric keys hold text such as "5469w937", "aaa" and
        /// "ccv^", and flags hold strings like "truefalse" and "nil". Both declaration flags are
        /// "FALSE". There is a nine-digit contact number, an email field holding a comma and space,
        /// and reason texts that state they exceed 60, 100 and 200 characters.
        /// </summary>
        private string Sandbox_Testing_2()
        {
            // Because these are literal strings, the serializer passes them through unchanged;
            // nothing in this class rejects or corrects them.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180002904N",
                            returnType = "F5",
                            periodStart = "2020-04-01",
                            periodEnd = "2020-06-30"
                        }
                        ,
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "65432.12",
                            totalZeroRatedSupply = "-55432.15",
                            totalExemptedSupply = "35432.19"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "-465433.95"
                        },
                        tax = new
                        {
                            outputTaxDue = "456.874",
                            inputTaxRefund = "133567.89"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "5469w937",
                            gstOnTouristRefundAmount = "truefalse",
                            touristRefundAmount = "1234.56",
                            gstOnBadDebtsIRASClaim = "nil",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "falsetrue",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "-65432"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "truefalse",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "falsetrue",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "aaa",
                            totalTransactionsGoodsImported = "ccv^"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "FALSE",
                            declareIncRtnFalseInfoChk = "FALSE",
                            declarantDesgtn = "Value exceeds 60 characters. Value exceeds 60 characters. Value exceeds 60 characters",
                            contactPerson = "Sandbox testing data validation. Value exceeds 100 characters. Value exceeds 100 characters. Value exceeds 100 characters.",
                            contactNumber = "876543212",
                            contactEmail = "test@sandbox, aaa.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "TRUE",
                            grp1OtherReasons = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters.",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "TRUE",
                            grp2OtherReasons = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters.",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "TRUE",
                            grp3OtherReasons = "Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters. Value exceeds 200 characters."
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F5 body with standard-rated supply 11220, exempt supply 4031, no purchases, output
        /// tax 785.40, input tax 383.74, and revenue equal to the standard-rated figure. Its only
        /// ticked credit-note box is grp2OtherReasonsChk, whose reason text states that box 5
        /// equals 0 while box 7 is above 0.
        /// </summary>
        private string Sandbox_Testing_3()
        {
            // As in Sandbox_Example, Sandbox_Testing_1 and Sandbox_Testing_4, the four
            // imported-services values here are all "FALSE" or "0".
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180002904N",
                            returnType = "F5",
                            periodStart = "2020-04-01",
                            periodEnd = "2020-06-30"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "11220",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "4031"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "0"
                        },
                        tax = new
                        {
                            outputTaxDue = "785.40",
                            inputTaxRefund = "383.74"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "11220"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "0.00",
                            totalTransactionsGoodsImported = "0"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "DIRECTOR",
                            contactPerson = "Sandbox_Testing_3",
                            contactNumber = "87654321",
                            contactEmail = "test@sandbox.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "TRUE",
                            grp2OtherReasons = "Box 5 equals 0 and Box 7 greater than 0.",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F5 body for a second tax reference, covering a period that crosses a month end. It
        /// has large whole-number totals, deferred-import GST 49240.52 on goods of 703436, and
        /// every adjustment and credit-note flag set to "FALSE". Its revenue is the sum worked
        /// through at the _revenue field.
        /// </summary>
        private string Sandbox_Testing_4()
        {
            // Whole-number strings such as "1231706" match what GenerateJson_F5 produces from int
            // fields, and every tax amount has exactly two places, so this body keeps the Actual
            // formats throughout.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180029410C",
                            returnType = "F5",
                            periodStart = "2020-05-03",
                            periodEnd = "2020-06-02"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "1231706",
                            totalZeroRatedSupply = "527097",
                            totalExemptedSupply = "0"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "1298976"
                        },
                        tax = new
                        {
                            outputTaxDue = "86219.59",
                            inputTaxRefund = "90788.32"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "1758803"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "49240.52",
                            totalTransactionsGoodsImported = "703436"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "DIRECTOR",
                            contactPerson = "Sandbox_Testing_4",
                            contactNumber = "87654321",
                            contactEmail = "test@sandbox.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F7 body. Its tax section carries previouslyPaidOut 54671.76 and decrease -48706.45
        /// as literals. Its deferredImport has four keys, leaving out the total-tax, grand-total
        /// and goods-imported keys that GenerateJson_F7 writes. Its descriptionOfError text names
        /// the adjustment made.
        /// </summary>
        private string Sandbox_Testing_5()
        {
            // Supplies, revenue and output tax repeat Sandbox_Testing_4, while purchases rise to
            // 1793540 and input tax to 90254.28.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180029410C",
                            returnType = "F7",
                            periodStart = "2019-06-01",
                            periodEnd = "2019-07-02"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "1231706",
                            totalZeroRatedSupply = "527097",
                            totalExemptedSupply = "0"
                        }
                        ,
                        purchase = new
                        {
                            totalTaxablePurchases = "1793540"
                        },
                        tax = new
                        {
                            outputTaxDue = "86219.59",
                            inputTaxRefund = "90254.28",
                            previouslyPaidOut = "54671.76",
                            decrease = "-48706.45"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "1758803"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "52529.12",
                            previouslyPaidDeferredImportGST = "35240.05",
                            deferredImportIncrease = "17288.62",
                            deferredImportNetGSTIncrease = "1630643"
                        },
                        descriptionOfError = new
                        {
                            descriptionOfError = "Adjustment made to purchases and  Deferred Import GST"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "Director",
                            contactPerson = "Sandbox_Testing_5",
                            contactNumber = "87654321",
                            contactEmail = "test@sandbox.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F7 body that carries on from Sandbox_Testing_5. Its previouslyPaidOut of -4034.69
        /// is that sample's 86219.59 output tax minus its 90254.28 input tax. Its own decrease of
        /// -3000.67 is 86219.59 − 93254.95 − (−4034.69).
        /// </summary>
        private string Sandbox_Testing_6()
        {
            // The deferred figures carry over the same way: previouslyPaidDeferredImportGST
            // 52529.12 is Sandbox_Testing_5's payable, and 42229.94 − 52529.12 here gives the
            // -10299.18 increase.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180029410C",
                            returnType = "F7",
                            periodStart = "2019-06-01",
                            periodEnd = "2019-07-02"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "1231706",
                            totalZeroRatedSupply = "527097",
                            totalExemptedSupply = "0"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "1893540"
                        },
                        tax = new
                        {
                            outputTaxDue = "86219.59",
                            inputTaxRefund = "93254.95",
                            previouslyPaidOut = "-4034.69",
                            decrease = "-3000.67"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "1758803"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "42229.94",
                            previouslyPaidDeferredImportGST = "52529.12",
                            deferredImportIncrease = "-10299.18",
                            deferredImportNetGSTIncrease = "1430741"
                        },
                        descriptionOfError = new
                        {
                            descriptionOfError = "Adjustment made to purchases and  Deferred Import GST"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "Director",
                            contactPerson = "Sandbox_Testing_6",
                            contactNumber = "87654321",
                            contactEmail = "test@sandbox.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed final (F8) sandbox sample. It uses the imported-services section, so its shape is
        /// not the shape GenerateJson_F8 produces.
        /// </summary>
        private string Sandbox_Testing_7()
        {
            // Revenue is the 1758803 figure used by the F5 and F7 samples for the second tax
            // reference. Standard-rated supply is 21354, purchases are 10241, and deferred-import
            // GST is 2589.78 on goods of 35742. Every adjustment and credit-note flag is "FALSE".
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180029410C",
                            returnType = "F8",
                            periodStart = "2020-09-01",
                            periodEnd = "2020-09-20"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "21354",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "0"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "10241"
                        },
                        tax = new
                        {
                            outputTaxDue = "1207.82",
                            inputTaxRefund = "954.76"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "1758803"
                        },
                        reverseChargeTotalImportedServices = new
                        {
                            reverseChargeOnImportedServicesPayable = "FALSE",
                            totalImportedServices = "0",
                            overseasVendorResgistration = "FALSE",
                            totalDigitalServices = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "2589.78",
                            totalTransactionsGoodsImported = "35742"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "Director",
                            contactPerson = "Sandbox_Testing_7",
                            contactNumber = "87654321",
                            contactEmail = "test@sandbox.com.sg"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }
         
        /// <summary>
        /// Fixed F5 body in the same twelve-section shape that GenerateJson_F5 writes, which makes
        /// it the sample to set beside that builder's output. Supplies, input tax and revenue
        /// repeat Sandbox_Testing_3, while output tax is 808.43. It sets
        /// reverseChargeOnLowValueGoods "TRUE" with 114, overseasVendorRegistration "TRUE" with 215
        /// of remote services, and grp2OtherReasonsChk with a short reason about an input-tax
        /// adjustment.
        /// </summary>
        private string Sandbox_GST_F5()
        {
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180002904N",
                            returnType = "F5",
                            periodStart = "2022-04-01",
                            periodEnd = "2022-06-30"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "11220",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "4031"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "0"
                        },
                        tax = new
                        {
                            outputTaxDue = "808.43",
                            inputTaxRefund = "383.74"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "11220"
                        },
                        reverseChargeOnLowValueGoods = new
                        {
                            reverseChargeOnLowValueGoods = "TRUE",
                            totalImportLowValueGoods = "114"
                        },
                        overseasVendorRegistration = new
                        {
                            overseasVendorRegistration = "TRUE",
                            totalRemoteServicesAmount = "215",
                            redeliveriesMarketPlaceOperatorLowValueGoods = "FALSE",
                            totalRedeliveriesMarketPlaceOperatorLowValueGoods = "0"
                        },
                        ownImportLowValueGoods = new
                        {
                            ownImportLowValueGoods = "FALSE",
                            totalOwnImportLowValueGoods = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "0.00",
                            totalTransactionsGoodsImported = "0"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "DIRECTOR",
                            contactPerson = "Mr  AB Tay",
                            contactNumber = "91234567",
                            contactEmail = "Test@abc.com"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "TRUE",
                            grp2OtherReasons = "Adjustment to input tax",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }

        /// <summary>
        /// Fixed F8 sandbox sample in the current layout, with the redelivery flag set. Its
        /// declaration flags are strings, as GenerateJson_F8 also writes them.
        /// </summary>
        private string Sandbox_GST_F8()
        {
            // Shares supplies, purchases, input tax, revenue and deferred-import figures with
            // Sandbox_Testing_7. It differs in using the low-value-goods sections, in writing
            // output tax 1027.82, and in setting 1016 as the total of redeliveries by marketplace
            // operators.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180029410C",
                            returnType = "F8",
                            periodStart = "2023-01-01",
                            periodEnd = "2023-01-20"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "21354",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "0"
                        },
                        purchase = new
                        {
                            totalTaxablePurchases = "10241"
                        },
                        tax = new
                        {
                            outputTaxDue = "1027.82",
                            inputTaxRefund = "954.76"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "1758803"
                        },
                        reverseChargeOnLowValueGoods = new
                        {
                            reverseChargeOnLowValueGoods = "FALSE",
                            totalImportLowValueGoods = "0"
                        },
                        overseasVendorRegistration = new
                        {
                            overseasVendorRegistration = "FALSE",
                            totalRemoteServicesAmount = "0",
                            redeliveriesMarketPlaceOperatorLowValueGoods = "TRUE",
                            totalRedeliveriesMarketPlaceOperatorLowValueGoods = "1016"
                        },
                        ownImportLowValueGoods = new
                        {
                            ownImportLowValueGoods = "FALSE",
                            totalOwnImportLowValueGoods = "0"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "2589.78",
                            totalTransactionsGoodsImported = "35742"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "DIRECTOR",
                            contactPerson = "MARY",
                            contactNumber = "87654321",
                            contactEmail = "TEST@ABC.COM"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );
            return strReturn;
        }

        /// <summary>
        /// Fixed F7 body whose shape follows neither GenerateJson_F7 nor the other F7 samples. It
        /// carries the three low-value-goods sections instead of
        /// reverseChargeTotalImportedServices, a four-key deferredImport, and descriptionOfError
        /// placed after declaration. Its tax figures fit 86219.59 output − 63980.22 input −
        /// 18468.94 previously paid = 3770.43 decrease.
        /// </summary>
        private string Sandbox_GST_F7()
        {
            // Sets reverseChargeOnLowValueGoods "TRUE" with 400 and ownImportLowValueGoods "TRUE"
            // with 1700, while the deferred payable and previously paid figures repeat
            // Sandbox_Testing_6.
            string strReturn = new JavaScriptSerializer().Serialize
                (new
                    {
                        returnPeriod = new
                        {
                            taxReferenceNumber = "180029410C",
                            returnType = "F7",
                            periodStart = "2022-12-04",
                            periodEnd = "2023-01-05"
                        },
                        salesSupply = new
                        {
                            totalStandardRatedSupply = "2948991",
                            totalZeroRatedSupply = "0",
                            totalExemptedSupply = "0"
                        }
                        ,
                        purchase = new
                        {
                            totalTaxablePurchases = "91376"
                        },
                        tax = new
                        {
                            outputTaxDue = "86219.59",
                            inputTaxRefund = "63980.22",
                            previouslyPaidOut = "18468.94",
                            decrease = "3770.43"
                        },
                        specialAdjustment = new
                        {
                            totalValueGoodsSupplied = "0",
                            gstOnTouristRefundAmount = "FALSE",
                            touristRefundAmount = "0.00",
                            gstOnBadDebtsIRASClaim = "FALSE",
                            irasClaimOnBadDebtsAmount = "0.00",
                            gstOnWhatWasherBeforeRegisteredGST = "FALSE",
                            whatWasherBeforeRegisteredGSTAmount = "0.00"
                        },
                        revenue = new
                        {
                            revenue = "1758803"
                        },
                        reverseChargeOnLowValueGoods = new
                        {
                            reverseChargeOnLowValueGoods = "TRUE",
                            totalImportLowValueGoods = "400"
                        },
                        overseasVendorRegistration = new
                        {
                            overseasVendorRegistration = "FALSE",
                            totalRemoteServicesAmount = "0",
                            redeliveriesMarketPlaceOperatorLowValueGoods = "FALSE",
                            totalRedeliveriesMarketPlaceOperatorLowValueGoods = "0"
                        },
                        ownImportLowValueGoods = new
                        {
                            ownImportLowValueGoods = "TRUE",
                            totalOwnImportLowValueGoods = "1700"
                        },
                        deferredImport = new
                        {
                            gstOnDeferredImportPayable = "42229.94",
                            previouslyPaidDeferredImportGST = "52529.12",
                            deferredImportIncrease = "10299.18",
                            deferredImportNetGSTIncrease = "1430741"
                        },
                        declaration = new
                        {
                            declareTrueCompleteChk = "TRUE",
                            declareIncRtnFalseInfoChk = "TRUE",
                            declarantDesgtn = "DIRECTOR",
                            contactPerson = "JOHN",
                            contactNumber = "87654321",
                            contactEmail = "TEST@ABC.COM"
                        },
                        descriptionOfError = new
                        {
                            descriptionOfError = "Adjustment made to purchases"
                        },
                        declarationOfCreditAndDebitNotesForBox4 = new
                        {
                            grp1BadDebtRecoveryChk = "FALSE",
                            grp1PriorToRegChk = "FALSE",
                            grp1OtherReasonChk = "FALSE",
                            grp1OtherReasons = "",
                            grp2TouristRefundChk = "FALSE",
                            grp2AppvBadDebtReliefChk = "FALSE",
                            grp2CreditNotesChk = "FALSE",
                            grp2OtherReasonsChk = "FALSE",
                            grp2OtherReasons = "",
                            grp3CreditNotesChk = "FALSE",
                            grp3OtherReasonsChk = "FALSE",
                            grp3OtherReasons = ""
                        }
                    }
                );

            return strReturn;
        }


    }
}
