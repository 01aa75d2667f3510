using JALRABEX.Utility;

namespace JALRABEX.WinApp.frmUI
{
    /// <summary>
    /// Picks an active item of the company (the item list of frmItemSimpleDialog); a stock
    /// adjustment ("ADJ") takes it as the new item code. AdjItemListString holds code and
    /// description of the choice. Every list type shows the same items.
    /// </summary>
    public class frmItemList : frmItemSimpleDialog
    {
        public JALRABEXListItemString AdjItemListString
        {
            get { return new JALRABEXListItemString(sItem, sDescription); }
        }

        public frmItemList(string sListType)
        {
            Name = "frmItemList";
        }
    }
}
