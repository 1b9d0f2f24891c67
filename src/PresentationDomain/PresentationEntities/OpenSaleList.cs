/*
 * Holds one invoice that is not fully paid, as a record of its card, number, dates, memo, total
 * and balance. It has no logic of its own, so whatever fills it sets every value.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An invoice that is not fully paid.
    /// </summary>
    public class OpenSaleList : IOpenSaleList
    {
        public int Id { get; set; }

        /// <summary>
        /// Nullable, so an invoice can be listed without a card id.
        /// </summary>
        public int? CardId { get; set; }

        public string CardName { get; set; }

        public string InvoiceNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime? PromisedDate { get; set; }

        public string Memo { get; set; }

        public decimal Amount { get; set; }

        public decimal BalanceDue { get; set; }
    }
}
