using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A bill that is not fully paid; the discount fields are set for a bill whose early payment discount has not expired.
    /// </summary>
    public class OpenPurchaseList : IOpenPurchaseList
    {
        public int Id { get; set; }

        public int? CardId { get; set; }

        public string CardName { get; set; }

        public string PurchaseNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime? PromisedDate { get; set; }

        public string Memo { get; set; }

        public decimal Amount { get; set; }

        public decimal BalanceDue { get; set; }

        public DateTime? DiscountDate { get; set; }

        public decimal DiscountAmount { get; set; }
    }
}
