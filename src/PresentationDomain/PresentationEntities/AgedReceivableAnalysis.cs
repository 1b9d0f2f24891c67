/*
 * Groups one customer card's aged invoices with its name, identifier, payment days, balance and
 * credit-hold flag, all set by the builder.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The receivables ageing of one customer card.
    /// </summary>
    public class AgedReceivableAnalysis : IAgedReceivableAnalysis
    {
        public string CardName { get; set; }

        public string CardIdentifier { get; set; }

        public int AverageDaysToPay { get; set; }

        public decimal CurrentBalance { get; set; }

        public bool IsOnCreditHold { get; set; }

        /// <summary>
        /// Null until assigned; if given a lazy query, every enumeration runs it again.
        /// </summary>
        public IEnumerable<IAgedInvoiceItem> Transactions { get; set; }
    }
}
