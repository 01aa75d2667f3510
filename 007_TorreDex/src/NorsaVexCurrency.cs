/*
 * Holds what ConvertAmountToWords needs to spell an amount. Name leads the words, Cent or Cents
 * labels the fraction, and DecimalPoint sets both the rounding and how many fraction digits form
 * the cent number. The defaults describe Singapore dollars with two decimal places.
 */
namespace TorreDex
{
    public class NorsaVexCurrency
    {
        private string sCode = "SGD";
        private string sName = "Singapore Dollars";
        private string sCent = "Cent";
        private string sCents = "Cents";
        private int iDecimalPoint = 2;

        public string Code
        {
            get { return sCode; }
            set { sCode = value; }
        }

        public string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        public string Cent
        {
            get { return sCent; }
            set { sCent = value; }
        }

        public string Cents
        {
            get { return sCents; }
            set { sCents = value; }
        }

        public int DecimalPoint
        {
            get { return iDecimalPoint; }
            set { iDecimalPoint = value; }
        }

        public NorsaVexCurrency()
        {

        }

        public NorsaVexCurrency(string code, string name, string cent, string cents, int deciaml)
        {
            sCode = code;
            sName = name;
            sCent = cent;
            sCents = cents;
            iDecimalPoint = deciaml;
        }
    }
}
