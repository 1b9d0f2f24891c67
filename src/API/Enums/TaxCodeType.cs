namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a tax code (the TaxCodeType column).
    /// </summary>
    public enum TaxCodeType
    {
        InputTaxedPurchases = 1,
        QuotedABNNotAvailable = 2
    }
}
