namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The layout a sale was entered with, as stored with the sale.
    /// </summary>
    public enum PreDocumentType
    {
        ServiceSale = 1,
        ItemSale = 2,
        ProfessionalSale = 3,
        TimeBilling = 4,
        RecurringInvoice = 6,
        BuilderProgressInvoice = 7,
        ServiceOrder = 11,
        ProfessionalOrder = 13,
        TimeBillingQuote = 14,
        RecurringOrder = 16,
        BuilderProgressOrder = 17
    }
}
