/*
 * Pairs a string code with display text for list controls; ToString returns the text, so controls
 * show Text while the helpers match and return Value using ordinal, case-sensitive string
 * equality.
 */
namespace JALRABEX.Utility
{
    public class JALRABEXListItemString
    {
        private string sValue;
        private string sText;
        public string Value
        {
            get { return sValue; }
            set { sValue = value; }
        }
        public string Text
        {
            get { return sText; }
            set { sText = value; }
        }
        public JALRABEXListItemString(string sValue, string sText)
        {
            this.sValue = sValue;
            this.sText = sText;
        }
        public override string ToString()
        {
            return sText;
        }
    }
}
