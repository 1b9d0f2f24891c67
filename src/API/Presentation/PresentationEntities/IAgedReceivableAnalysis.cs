/*
 * Describes one customer's receivables ageing as read-only data: the card, its average days to
 * pay, balance, credit hold flag and aged open invoices.
 */
using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    /// <summary>
    /// The receivables ageing of one customer card.
    /// </summary>
    public interface IAgedReceivableAnalysis
    {
        string CardName { get; }

        string CardIdentifier { get; }

        int AverageDaysToPay { get; }

        decimal CurrentBalance { get; }

        bool IsOnCreditHold { get; }

        IEnumerable<IAgedInvoiceItem> Transactions { get; }
    }
}
