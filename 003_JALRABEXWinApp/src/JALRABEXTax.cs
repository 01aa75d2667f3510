using System.Collections.Generic;
using System.Xml;

using JALRABEX.Utility;

namespace JALRABEX.WinApp
{
    /// <summary>
    /// A standard tax code as the patch adds it: code, type (I input / O output), description,
    /// rate and the GST return boxes it counts in ("1|6": box numbers, D disallowed, 13 revenue,
    /// ...).
    /// </summary>
    public class JALRABEXTax
    {
        public string TaxCode { get; set; }
        public string TaxType { get; set; }
        public string TaxDescription { get; set; }
        public double TaxRate { get; set; }
        public string TaxBox { get; set; }
    }

    /// <summary>
    /// The standard tax codes shipped in bin\XML\Tax.xml (Tax elements with code, type, desc,
    /// percent and box attributes).
    /// </summary>
    public class JALRABEXTaxList
    {
        public List<JALRABEXTax> Taxes = new List<JALRABEXTax>();

        public JALRABEXTaxList()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CurrentAccess.sBinPath + "\\XML\\Tax.xml");
            foreach (XmlElement xn in xmlDoc.GetElementsByTagName("Tax"))
            {
                Taxes.Add(new JALRABEXTax
                {
                    TaxCode = xn.GetAttribute("code"),
                    TaxType = xn.GetAttribute("type"),
                    TaxDescription = xn.GetAttribute("desc"),
                    TaxRate = (double)JALRABEXConvert.ToDecimal(xn.GetAttribute("percent")),
                    TaxBox = xn.GetAttribute("box")
                });
            }
        }
    }
}
