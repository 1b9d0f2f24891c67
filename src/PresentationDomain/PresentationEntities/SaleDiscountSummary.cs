using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The discount given on one invoice or order: what the settled returns took off it.
    /// </summary>
    public class SaleDiscountSummary : ISaleDiscountSummary
    {
        /// <summary>The invoice or order record.</summary>
        public int Id { get; set; }

        public SaleRegisterType SaleType { get; set; }

        /// <summary>The invoice or order number.</summary>
        public string EventId { get; set; }

        public DateTime DateOccurred { get; set; }

        public int? CardId { get; set; }

        public int? CategoryId { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal? DiscountAmountForeign { get; set; }

        /// <summary>False once the invoice or order has nothing left to pay.</summary>
        public bool IsOpen { get; set; }
    }
}
