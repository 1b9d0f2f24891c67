namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a business event, as stored in BusinessEvent.Type.
    /// </summary>
    public enum BusinessEventOfType
    {
        /// <summary>A sale (the invoice of a customer).</summary>
        Invoice = 6,
        /// <summary>A purchase (the bill of a supplier).</summary>
        Bill = 7
    }
}
