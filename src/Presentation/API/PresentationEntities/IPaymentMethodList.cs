namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payment method with its kind.
    /// </summary>
    public interface IPaymentMethodList
    {
    }
}
