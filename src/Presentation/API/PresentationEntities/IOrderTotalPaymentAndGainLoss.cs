namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What has been paid towards an order, with the exchange gain or loss on it.
    /// </summary>
    public interface IOrderTotalPaymentAndGainLoss
    {
    }
}
