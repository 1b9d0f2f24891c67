namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a component of a tax transaction (its Type column).
    /// </summary>
    public enum TaxTransactionComponentType
    {
        TaxCredit = 1
    }
}
