namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payment waiting to be, or already, sent as an electronic payment.
    /// </summary>
    public interface IPrepareElectronicPaymentSummary
    {
    }
}
