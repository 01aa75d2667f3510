/*
 * A mutable pair of an integer value and its display text; ToString returns the text, so list
 * controls show Text while the combo and list helpers match and return Value.
 */
namespace JALRABEX.Utility
{
    public class JALRABEXListItem
    {
        private int iValue;
        private string sText;
        public int Value
        {
            get { return iValue; }
            set { iValue = value; }
        }
        public string Text
        {
            get { return sText; }
            set { sText = value; }
        }
        public JALRABEXListItem(int iValue, string sText)
        {
            this.iValue = iValue;
            this.sText = sText;
        }
        public override string ToString()
        {
            return sText;
        }
    }
}
