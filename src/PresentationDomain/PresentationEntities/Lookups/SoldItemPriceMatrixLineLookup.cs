using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A price of a sold item at a price level and quantity.
    /// </summary>
    public class SoldItemPriceMatrixLineLookup : ISoldItemPriceMatrixLineLookup
    {
        public int Id { get; set; }

        public int SoldItemId { get; set; }

        public int PriceLevelId { get; set; }

        public double Quantity { get; set; }

        public decimal PriceForQuantity { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
