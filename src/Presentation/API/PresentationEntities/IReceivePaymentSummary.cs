namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A customer payment as a short list shows it.
    /// </summary>
    public interface IReceivePaymentSummary
    {
    }
}
