/*
 * Static money helpers that each do one arithmetic step on decimal values and then pass the result
 * through NorsaVexMath.Round, so every returned figure is already rounded to decimalpoint places,
 * with midpoints going away from zero.
 */
namespace TorreDex
{
    public class NorsaVexAmount
    {
        public static decimal exchangeAmount(decimal amount, decimal rate, bool division, int decimalpoint)
        {
            decimal exch = amount;

            // division picks whether rate is a divisor or a multiplier. For example, 100 with rate
            // 1.35 and division true gives 74.0740… and then 74.07. A zero rate with division true
            // throws DivideByZeroException.
            if (division)
                exch = exch / rate;
            else
                exch = exch * rate;

            exch = NorsaVexMath.Round(exch, decimalpoint);

            return exch;
        }

        public static decimal calculateAmount(decimal quantity, decimal unitprice, int decimalpoint)
        {
            decimal amt = quantity * unitprice;
            amt = NorsaVexMath.Round(amt, decimalpoint);

            return amt;
        }

        public static decimal calculateTax(decimal amount, decimal rate, int decimalpoint)
        {
            decimal tax = amount * rate;
            tax = NorsaVexMath.Round(tax, decimalpoint);

            return tax;
        }

        public static decimal calculateTaxInclusive(decimal total, decimal rate, int decimalpoint)
        {
            // Takes the tax back out of a tax-inclusive total. For example, total 107 with rate
            // 0.07 gives 107 / 1.07 = 100, times 0.07 = 7.00. A rate of -1 divides by zero.
            decimal tax = total / (1 + rate) * rate;
            tax = NorsaVexMath.Round(tax, decimalpoint);

            return tax;
        }

        public static decimal calculateSubtotal(decimal total, decimal tax, int decimalpoint)
        {
            decimal subtotal = total - tax;
            subtotal = NorsaVexMath.Round(subtotal, decimalpoint);

            return subtotal;
        }

        public static decimal calculateTotal(decimal amount, decimal tax, int decimalpoint)
        {
            decimal total = amount + tax;
            total = NorsaVexMath.Round(total, decimalpoint);

            return total;
        }
    }
}
