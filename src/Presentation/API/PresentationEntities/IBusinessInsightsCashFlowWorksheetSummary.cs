using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A row of the cash flow worksheet: the current balance, or money coming in or going out on a date.
    /// </summary>
    public interface IBusinessInsightsCashFlowWorksheetSummary
    {
        string Description { get; }

        DateTime Date { get; }

        DateTime DueDate { get; }

        /// <summary>The signed amount of a sale or purchase row (in positive, out negative).</summary>
        decimal? Amount { get; }

        decimal? MoneyIn { get; }

        decimal? MoneyOut { get; }

        /// <summary>The balance of the account on the current balance row; null on the others.</summary>
        decimal? CashAvailable { get; }
    }
}
