using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A purchase as the purchase registers show it.
    /// </summary>
    public class PurchaseRegisterSummary
    {
        /// <summary>
        /// A null amount gives NotApplicable. Otherwise, with applied 40: amount 100 gives
        /// PartiallyPaid, 40 gives FullyPaid and 30 gives MemoAmountExceeded.
        /// </summary>
        internal static PurchaseRegisterStatus GetBillStatus(decimal? amount, decimal appliedAmount)
        {
            if (amount == null) return PurchaseRegisterStatus.NotApplicable;
            if (amount > appliedAmount) return PurchaseRegisterStatus.PartiallyPaid;
            if (amount == appliedAmount) return PurchaseRegisterStatus.FullyPaid;
            return PurchaseRegisterStatus.MemoAmountExceeded;
        }
    }
}
