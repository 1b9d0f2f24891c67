namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payment method.
    /// </summary>
    public interface IPaymentMethodSummary
    {
    }
}
