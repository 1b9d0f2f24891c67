using System.Collections.Generic;

namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    /// <summary>
    /// The payables ageing of one supplier card.
    /// </summary>
    public interface IAgedPayableAnalysis
    {
        string CardName { get; }

        string CardIdentifier { get; }

        int AverageDaysToPay { get; }

        decimal CurrentBalance { get; }

        IEnumerable<IAgedBillItem> Transactions { get; }
    }
}
