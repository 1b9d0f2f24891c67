using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// One row per journal line of every transaction, in date, transaction and line order, with
        /// the journal it comes from (the type of its business event; null without one). Account
        /// identifiers are as stored.
        /// </summary>
        public IEnumerable<ITransactionJournalDetail> GetTransactionJournals(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFJournalLine> lines = dataContext.GetTable<PFJournalLine>();
            return lines
                .OrderBy(l => l.JournalTransaction.DateOccurred)
                .ThenBy(l => l.JournalTransactionRecordId)
                .ThenBy(l => l.RecordID)
                .Select(l => new TransactionJournalDetail
                {
                    EventId = l.JournalTransaction.EventIdentifier,
                    DateOccurred = l.JournalTransaction.DateOccurred ?? l.JournalTransaction.AuditDateOccurred,
                    Memo = l.JournalTransaction.Description,
                    AccountId = l.Account.Identifier,
                    Amount = l.Amount,
                    IsCredit = l.IsCredit ? "Y" : "N",
                    JobId = l.Job.Identifier,
                    Description = l.Description,
                    SourceJournal = (int?)l.JournalTransaction.BusinessEvent.Type
                })
                .Cast<ITransactionJournalDetail>()
                .ToList();
        }
    }
}
