namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The selling details of an item.
    /// </summary>
    public interface ISoldItemLookup : ILookupKey
    {
        int ItemId { get; }

        decimal? BaseSellingPrice { get; }

        int? SellTaxCodeId { get; }

        string SellingUnitOfMeasure { get; }

        bool IsInclusive { get; }

        byte[] ChangeCtr { get; }
    }
}
