namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A shipping method.
    /// </summary>
    public interface IShippingMethodSummary
    {
    }
}
