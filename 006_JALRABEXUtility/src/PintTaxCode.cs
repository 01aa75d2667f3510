/*
 * ConvertToPeppolTax returns an empty string whatever tax code it is given.
 */
using JALRABEX.BusinessLayer;

namespace JALRABEX.Utility
{
    public class PintTaxCode
    {
        public static string ConvertToPeppolTax(string tax)
        {
            return "";
        }
           
    }
}
