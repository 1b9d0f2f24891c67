/*
 * Reads the lines of general journal transactions from the caller's context in one query, giving
 * one detail per line and splitting each amount into a debit or a credit by its credit flag.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// One row per line of each transaction entered in the general journal, in date, entry and
        /// line order. Account identifiers are as stored; the caller formats them.
        /// </summary>
        public IEnumerable<IGeneralJournalDetail> GetGeneralJournalEntries(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFJournalLine> lines = dataContext.GetTable<PFJournalLine>();
            // A credit line of 50 gives DebitAmount 0 and CreditAmount 50, and a debit line gives
            // the reverse. Where DateOccurred is null the row shows AuditDateOccurred, but
            // ordering still uses DateOccurred itself, so such rows sit wherever the database
            // sorts nulls. Lines within an entry order by record id, not by a line number.
            return lines
                .Where(l => l.JournalTransaction.JournalType == (int)SourceJournalType.GeneralJournal)
                .OrderBy(l => l.JournalTransaction.DateOccurred)
                .ThenBy(l => l.JournalTransactionRecordId)
                .ThenBy(l => l.RecordID)
                .Select(l => new GeneralJournalDetail
                {
                    JournalNumber = l.JournalTransaction.EventIdentifier,
                    DateOccurred = l.JournalTransaction.DateOccurred ?? l.JournalTransaction.AuditDateOccurred,
                    Memo = l.JournalTransaction.Description,
                    AccountId = l.Account.Identifier,
                    DebitAmount = l.IsCredit ? 0m : l.Amount,
                    CreditAmount = l.IsCredit ? l.Amount : 0m,
                    JobId = l.Job.Identifier,
                    AllocationMemo = l.Description
                })
                .Cast<IGeneralJournalDetail>()
                .ToList();
        }
    }
}
