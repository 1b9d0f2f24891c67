/*
 * Holds a sale order as a list row: its card, number, dates, memo and three amounts.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A sale order as a list shows it.
    /// </summary>
    public class SaleOrderList : ISaleOrderList
    {
        public int Id { get; set; }

        public int? CardId { get; set; }

        public string CardName { get; set; }

        public string OrderNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime? PromisedDate { get; set; }

        public string Memo { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Amount, AllocatedAmount and BalanceDue are set independently, and nothing here derives
        /// one from the others, so the filler must keep them consistent.
        /// </summary>
        public decimal AllocatedAmount { get; set; }

        public decimal BalanceDue { get; set; }
    }
}
