using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// What has been paid towards an order, with the exchange gain or loss on it.
    /// </summary>
    public class OrderTotalPaymentAndGainLoss : IOrderTotalPaymentAndGainLoss
    {
        public OrderTotalPaymentAndGainLoss(decimal totalPayment, decimal gainLoss)
        {
            TotalPayment = totalPayment;
            GainLoss = gainLoss;
        }

        /// <summary>The payments and settled returns towards the order, in the local currency.</summary>
        public decimal TotalPayment { get; private set; }

        /// <summary>The exchange gain (positive) or loss on those payments.</summary>
        public decimal GainLoss { get; private set; }
    }
}
