using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The payment history of a card: its last transaction and payment, how fast it pays, and its highest amounts.
    /// </summary>
    public class CardHistory
    {
        public DateTime? LastTransactionDate { get; set; }

        public DateTime? LastPaymentDate { get; set; }

        public int TotalNumberPaid { get; set; }

        public int AverageDaysToPay { get; set; }

        public decimal HighestTransactionAmount { get; set; }

        public decimal HighestBalance { get; set; }
    }
}
