using System;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A journal line found by a find-transactions search, its amount shown as a debit or a credit.
    /// </summary>
    public interface IFindTransactionDebitCredit
    {
        DateTime? DateOccurred { get; }

        SourceJournalType SourceJournal { get; }

        string EventIdentifier { get; }

        /// <summary>The line number within the transaction (0 for a transaction read as a whole).</summary>
        int Line { get; }
    }
}
