/*
 * Character tests. IsDigit and IsLetter accept only ASCII '0'–'9' and 'a'–'z'/'A'–'Z', unlike the
 * Unicode-aware char methods, while IsControl defers to char.IsControl.
 */
namespace TorreDex
{
    public class NorsaVexChar
    {
        public static bool IsControl(char c)
        {
            return char.IsControl(c);
        }

        public static bool IsDigit(char c)
        {
            if ((c >= '0') && (c <= '9'))
                return true;
            else
                return false;
        }

        public static bool IsLetter(char c)
        {
            if (((c >= 'a') && (c <= 'z')) || ((c >= 'A') && (c <= 'Z')))
                return true;
            else
                return false;
        }
    }
}
