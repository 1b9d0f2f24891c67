/*
 * Groups one supplier card's aged bills under its name, identifier, average days to pay and
 * current balance, all set by the builder.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The payables ageing of one supplier card.
    /// </summary>
    public class AgedPayableAnalysis : IAgedPayableAnalysis
    {
        public string CardName { get; set; }

        public string CardIdentifier { get; set; }

        public int AverageDaysToPay { get; set; }

        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// Null until assigned; if given a lazy query, every enumeration runs it again.
        /// </summary>
        public IEnumerable<IAgedBillItem> Transactions { get; set; }
    }
}
