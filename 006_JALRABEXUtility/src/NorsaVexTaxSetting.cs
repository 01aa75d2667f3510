using System;
using System.Collections.Generic;
using System.Data;

namespace JALRABEX.Utility
{
    /// <summary>
    /// How one tax code counts in the GST F5 return, kept as JSON in jalrabexTax.sTaxSetting
    /// (JALRABEXUtility.ConvertToJson/ConvertFromJson). Each flag puts the code's amount into one
    /// box: 1 standard-rated, 2 zero-rated, 3 exempt supplies, 5 taxable purchases, 6 output tax,
    /// 7 input tax, 9 value scheme, 13 revenue, 14-17 reverse charge / OVR / LVG values, and the
    /// deferred import GST payable. SameChart posts the tax to the line's own account.
    /// </summary>
    public class NorsaVexTaxSetting
    {
        public bool totStdSupply { get; set; }
        public bool totZeroSupply { get; set; }
        public bool totExemptSupply { get; set; }
        public bool totTaxPurchase { get; set; }
        public bool outputTaxDue { get; set; }
        public bool inputTaxRefund { get; set; }
        public bool totValueScheme { get; set; }
        public bool revenue { get; set; }
        public bool RCLVGChk { get; set; }
        public bool OVRRSChk { get; set; }
        public bool RedlvrMktOprLVGChk { get; set; }
        public bool OwnImpLVGChk { get; set; }
        public bool defImpPayableAmt { get; set; }
        public bool SameChart { get; set; }
        public bool Disallow { get; set; }
        public bool PrescribedGoods { get; set; }
        public string PGInput { get; set; }
        public string PGOutput { get; set; }
        public bool ReverseCharge { get; set; }
        public string RCInput { get; set; }
        public string RCOutput { get; set; }

        /// <summary>
        /// IRAS tax code to the boxes it is reported in (IRAS tax-code guide for the F5 return).
        /// Codes not listed (NR, EP, OP, NA, TXNA, ...) go into no box.
        /// </summary>
        private static readonly Dictionary<string, string> IrasBoxes = new Dictionary<string, string>
        {
            { "SR", "1 6 13" }, { "SRCA-S", "1 13" }, { "SRCA-C", "6" }, { "DS", "1 6" },
            { "SRRC", "1 6 14" }, { "SROVR", "1 6 13" }, { "SROVR-RS", "1 6 15" }, { "SROVR-LVG", "1 6 16" }, { "SRLVG", "1 6 17" },
            { "ZR", "2 13" }, { "ES33", "3 13" }, { "ESN33", "3 13" }, { "OS", "13" },
            { "TX", "5 7" }, { "TXCA", "5 7" }, { "ZP", "5" }, { "IM", "5 7" }, { "ME", "5" }, { "IGDS", "5 7 IGDS" }, { "BL", "BL" },
            { "TXRC-TS", "5 7" }, { "TX-ESS", "5 7" }, { "TXRC-ESS", "5 7" }, { "IM-ESS", "5 7" },
            { "TX-N33", "5 7" }, { "TXRC-N33", "5 7" }, { "IM-N33", "5 7" }, { "TX-NSS", "5 7" }, { "TXRC-NSS", "5 7" }, { "IM-NSS", "5 7" },
            { "TX-RE", "5 7" }, { "TXRC-RE", "5 7" }, { "IM-RE", "5 7" },
        };

        private void AddBoxes(string sIras)
        {
            string boxes;
            if (string.IsNullOrEmpty(sIras) || !IrasBoxes.TryGetValue(sIras, out boxes)) return;
            foreach (string box in boxes.Split(' '))
            {
                switch (box)
                {
                    case "1": totStdSupply = true; break;
                    case "2": totZeroSupply = true; break;
                    case "3": totExemptSupply = true; break;
                    case "5": totTaxPurchase = true; break;
                    case "6": outputTaxDue = true; break;
                    case "7": inputTaxRefund = true; break;
                    case "13": revenue = true; break;
                    case "14": RCLVGChk = true; break;
                    case "15": OVRRSChk = true; break;
                    case "16": RedlvrMktOprLVGChk = true; break;
                    case "17": OwnImpLVGChk = true; break;
                    case "IGDS": defImpPayableAmt = true; break;
                    case "BL": Disallow = true; break;
                }
            }
        }

        /// <summary>
        /// Sets the boxes from the code's IRAS tax code. A code starting with "_" stands for a pair:
        /// its input and output IRAS codes are both counted; a customer-accounting pair (TXCA /
        /// SRCA-C) is prescribed goods and a reverse-charge pair (TXRC-* / SRRC) is reverse charge,
        /// with the pair kept as their input and output codes.
        /// </summary>
        public void SetValueByIrasCode(string sIras, string sInputIras, string sOutputIras)
        {
            if (!string.IsNullOrEmpty(sIras) && sIras.StartsWith("_"))
            {
                AddBoxes(sInputIras);
                AddBoxes(sOutputIras);
                if (sInputIras == "TXCA" || sOutputIras == "SRCA-C")
                {
                    PrescribedGoods = true;
                    PGInput = sInputIras;
                    PGOutput = sOutputIras;
                }
                if ((sInputIras ?? "").StartsWith("TXRC") || sOutputIras == "SRRC")
                {
                    ReverseCharge = true;
                    RCInput = sInputIras;
                    RCOutput = sOutputIras;
                }
            }
            else
                AddBoxes(sIras);
        }

        /// <summary>
        /// Sets the boxes for an existing jalrabexTax row: from its IRAS code when it has one, else
        /// from its older per-box flags (isTaxSR ... isTaxDisallow, and F5Revenue in sOtherProperties).
        /// </summary>
        public void SetValueByIrasCode(DataRow dr)
        {
            Func<string, bool> flag = col => dr.Table.Columns.Contains(col) && JALRABEXConvert.ToBoolean(dr[col]);
            string sIras = dr.Table.Columns.Contains("sTaxIras") ? dr["sTaxIras"] + "" : "";
            if (sIras != "")
            {
                SetValueByIrasCode(sIras, "", "");
                return;
            }
            totStdSupply = flag("isTaxSR");
            totZeroSupply = flag("isTaxZR");
            totExemptSupply = flag("isTaxES");
            totTaxPurchase = flag("isTaxTP");
            outputTaxDue = flag("isTaxOT");
            inputTaxRefund = flag("isTaxIT");
            totValueScheme = flag("isTaxSS");
            Disallow = flag("isTaxDisallow");
            string sOther = dr.Table.Columns.Contains("sOtherProperties") ? (dr["sOtherProperties"] + "").Replace(" ", "").ToUpper() : "";
            revenue = sOther.Contains("<F5REVENUE>TRUE</F5REVENUE>");
        }
    }
}
