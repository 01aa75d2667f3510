/*
 * Pairs a value object with display text. Both fields start as empty strings, but the single
 * constructor sets them from its arguments.
 */
namespace TorreDex
{
    public class NorsaVexItem
    {
        private object sValue = "";
        private string sText = "";

        public object Value
        {
            get { return sValue; }
            set { sValue = value; }
        }

        public string Text
        {
            get { return sText; }
            set { sText = value; }
        }

        public NorsaVexItem(object value, string text)
        {
            sValue = value;
            sText = text;
        }
    }
}
