using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The discount taken on one purchase bill or purchase order: what the settled returns took
    /// off it.
    /// </summary>
    public class PurchaseDiscountSummary : IPurchaseDiscountSummary
    {
        /// <summary>The bill or order record.</summary>
        public int Id { get; set; }

        public PurchaseRegisterType PurchaseType { get; set; }

        /// <summary>The bill or order number.</summary>
        public string EventId { get; set; }

        public DateTime DateOccurred { get; set; }

        public int? CardId { get; set; }

        public int? CategoryId { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal? DiscountAmountForeign { get; set; }

        /// <summary>False once the bill or order has nothing left to pay.</summary>
        public bool IsOpen { get; set; }
    }
}
