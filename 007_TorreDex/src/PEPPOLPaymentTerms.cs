/*
 * Holds payment terms as a single free-text Note string.
 */
namespace TorreDex
{
    public class PEPPOLPaymentTerms
    {
        public string Note;
    }
}
