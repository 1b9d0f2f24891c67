namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The kind of a tax transaction component, by the number stored in its Type column.
    /// </summary>
    public enum TaxTransactionComponentType
    {
        Collected = 1,
        Paid = 2,
        Payable = 3,
        Receivable = 4,
    }
}
