namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of sale a to-do list of orders covers.
    /// </summary>
    public enum BusinessEventOfType
    {
        SaleOrder,
        SaleQuote
    }
}
