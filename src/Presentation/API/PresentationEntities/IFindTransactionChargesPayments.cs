namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A transaction found for an invoice or a bill, its amount shown as a charge or a payment.
    /// </summary>
    public interface IFindTransactionChargesPayments
    {
    }
}
