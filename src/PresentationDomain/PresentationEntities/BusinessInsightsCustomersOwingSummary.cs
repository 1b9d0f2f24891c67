using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A row of the customers-owing query (a keyless query type of the presentation context).
    /// </summary>
    public class BusinessInsightsCustomersOwingSummary : IBusinessInsightsCustomersOwingSummary
    {
        public int CustomerDataRecordId { get; set; }

        public string CustomerName { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string InvoiceNumber { get; set; }

        public decimal CachedAmount { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime DueDate { get; set; }

        public decimal Balance { get; set; }

        public int OverdueDays { get; set; }
    }
}
