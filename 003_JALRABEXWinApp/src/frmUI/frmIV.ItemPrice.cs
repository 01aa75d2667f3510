/*
 * Holds an item code with its selling and cost prices, stored as strings already formatted for the
 * company currency, as a type nested in the IV form.
 */
#region " Namespace "


using System.Windows.Forms;
using JALRABEX.BusinessLayer;
using JALRABEX.BusinessLogic;
using JALRABEX.Utility;
using System.Data.SqlClient;
using SqlConnection = System.Data.SqlClient.SqlConnection;
#endregion
namespace JALRABEX.WinApp.frmUI
{
    #region " frmIV "
    ///--------------------------------------------------------------------------------
    /// <Summary>
    /// IV
    /// </Summary>
    ///--------------------------------------------------------------------------------	

    public partial class frmIV : JALRABEX.WinApp.JALRABEXFormBase,
        JALRABEX.Utility.IFucDocuImportNew, JALRABEX.Utility.IFupdateDetail, JALRABEX.Utility.IFGridControl
    {
        /// <summary>
        /// Its values are set only in the constructor and exposed through read-only properties, so
        /// an instance does not change after creation.
        /// </summary>
        public class ItemPrice
        {
            private string sItem;
            private string sSell;
            private string sCost;

            public string ItemCode
            {
                get { return sItem; }
            }
            public string SellPrice
            {
                get { return sSell; }
            }
            public string CostPrice
            {
                get { return sCost; }
            }
            public ItemPrice(string item, decimal nSell, decimal nCost)
            {
                // The format string is read from the company currency at construction time and
                // applied to both prices, so a later change of currency leaves existing instances
                // as they were.
                string sFormat = JALRABEXUtility.getDecimalFormat(CurrentAccess.sCompanyCurrency);
                sItem = item;
                sSell = nSell.ToString(sFormat);
                sCost = nCost.ToString(sFormat);
            }
        }
    }
    #endregion " frmIV "
}
