/*
 * Carries one balance record: item, lot, warehouse and location codes plus a quantity and a DO
 * quantity, held in public fields that the constructor fills and callers may overwrite.
 */
namespace JALRABEX.WinApp.CommonClass
{
    public class Balance
    {
        public string sItem;
        public string sLot;
        public string sWarehouse;
        public string sLoc;
        public decimal nQty;
        public decimal nDOQty;

        public Balance(string item, string lot, string wh, string loc, decimal nQty, decimal nDOQty)
        {
            this.sItem = item;
            this.sLot = lot;
            this.sWarehouse = wh;
            this.sLoc = loc;
            this.nQty = nQty;
            this.nDOQty = nDOQty;

        }
    }
}
