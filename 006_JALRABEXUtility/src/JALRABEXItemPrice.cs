namespace JALRABEX.Utility
{
    /// <summary>
    /// One line of the item price CSV that OCACCSV reads and writes: item, cost, price, price with GST.
    /// </summary>
    public class JALRABEXItemPrice
    {
        public JALRABEXItemPrice(string item, decimal cost, decimal price, decimal priceGst)
        {
            Item = item;
            Cost = cost;
            Price = price;
            PriceGst = priceGst;
        }

        public string Item { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public decimal PriceGst { get; set; }
    }
}
