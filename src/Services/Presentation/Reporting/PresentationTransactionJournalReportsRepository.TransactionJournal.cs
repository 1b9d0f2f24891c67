/*
 * Builds transaction-journal report rows and journal transaction headers from the flat tables.
 * GetTransactionJournal selects journal transactions by date, journal and 13th-period option. It
 * loads their lines and then the accounts, jobs, business events, cards and categories those lines
 * and transactions point at. Each line becomes a report row that also carries its transaction's
 * header and debit and credit totals. GetJournalHeader reads one transaction and builds only its
 * header. Both build headers through ToHeader and use the shared helpers for the payee preference,
 * events and cards, each within its own data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The journal lines of the transaction journals and the headers of their transactions, read
    /// from the flat tables.
    /// </summary>
    public partial class PresentationTransactionJournalReportsRepository
    {
        /// <summary>
        /// Journal type codes chosen by isDisbursement: false picks receipts (2), true picks
        /// disbursements (3).
        /// </summary>
        private const int ReceiptsJournalType = 2;
        private const int DisbursementsJournalType = 3;

        /// <summary>
        /// The journal lines of the transactions dated in the range (an open end when null, both
        /// days included) of the journal (every journal when null or 0) that the option lets
        /// through; isDisbursement, when given, keeps the disbursements (true) or the receipts
        /// (false) only. The lines of a transaction come together, debits first.
        /// </summary>
        internal IEnumerable<IRptTransactionJournal> GetTransactionJournal(DateTime? fromDate, DateTime? toDate, int? JournalType, Period13Options period13Option, bool? isDisbursement)
        {
            // A null fromDate leaves the lower end open; the time of day is dropped so the whole
            // first day counts.
            var from = fromDate?.Date ?? DateTime.MinValue;
            // The upper bound is midnight after toDate and is compared with <, so the whole toDate
            // day is included: a toDate of 5 March 14:30 gives 6 March 00:00, and a transaction at
            // 5 March 23:59 passes.
            var to = toDate?.Date.AddDays(1) ?? DateTime.MaxValue;
            // A non-zero JournalType wins; otherwise isDisbursement maps to 3 or 2; otherwise null
            // means every journal. For example JournalType 0 with isDisbursement true filters on
            // 3.
            var journalType = JournalType.GetValueOrDefault() != 0 ? JournalType
                : isDisbursement.HasValue ? (isDisbursement.Value ? DisbursementsJournalType : ReceiptsJournalType) : (int?)null;
            // All results are materialised with ToList before the context is disposed at the end
            // of the using block, so callers can enumerate them afterwards.
            using (var dataContext = CreateEFFlatDataContext())
            {
                var displayPayee = GetDisplayPayee(dataContext);
                IQueryable<PFJournalTransaction> journalTransactions = dataContext.GetTable<PFJournalTransaction>();
                // The date and type tests run in the query, while IsIncluded runs in memory after
                // ToList. The isDisbursement test is applied again, so an explicit JournalType
                // that differs from the one isDisbursement names lets no transaction through.
                var journals = journalTransactions
                    .Where(j => j.DateOccurred >= from && j.DateOccurred < to && (journalType == null || j.JournalType == journalType))
                    .ToList()
                    .Where(j => ReportAccountBalanceHelper.IsIncluded(j.Is13Period, period13Option)
                                && (!isDisbursement.HasValue || j.JournalType == (isDisbursement.Value ? DisbursementsJournalType : ReceiptsJournalType)))
                    .ToDictionary(j => j.RecordID);
                // These ids limit the line query to the selected transactions.
                var journalIds = journals.Keys.ToList();

                IQueryable<PFJournalLine> journalLines = dataContext.GetTable<PFJournalLine>();
                // Lines with no transaction id never match, so only lines of the selected
                // transactions are kept.
                var lines = journalLines.Where(l => l.JournalTransactionRecordId != null && journalIds.Contains(l.JournalTransactionRecordId.Value)).ToList();

                // Only accounts that some line names are loaded, each id once.
                var accountIds = lines.Where(l => l.AccountRecordId.HasValue).Select(l => l.AccountRecordId.Value).Distinct().ToList();
                IQueryable<PFAccount> accountTable = dataContext.GetTable<PFAccount>();
                var accounts = accountTable.Where(a => accountIds.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);
                IQueryable<PFJob> jobTable = dataContext.GetTable<PFJob>();
                // Every job is loaded, not just those on the lines, so a parent job or a header's
                // job can be looked up even when no selected line names it.
                var jobs = jobTable.ToList().ToDictionary(j => j.RecordID);
                // Events are fetched only for transactions that have an event id.
                var events = GetEvents(dataContext, journals.Values.Where(j => j.BusinessEventId.HasValue).Select(j => j.BusinessEventId.Value));
                // Cards are gathered both from the events and from the jobs' customer cards,
                // because a line's linked customer is read from its job's customer card.
                var cards = GetCards(dataContext, events.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value)
                    .Concat(jobs.Values.Where(j => j.CustomerCardId.HasValue).Select(j => j.CustomerCardId.Value)));
                // Categories are loaded only for the ids the events use.
                var categoryIds = events.Values.Where(e => e.CategoryId.HasValue).Select(e => e.CategoryId.Value).Distinct().ToList();
                IQueryable<PFCategory> categoryTable = dataContext.GetTable<PFCategory>();
                var categories = categoryTable.Where(c => categoryIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                // Used as the currency code of transactions that have no foreign currency id.
                var localCurrencyCode = CompanySettingsHelper.GetLocalCurrency(dataContext)?.Code;
                // One header is built per transaction and shared by all its lines through
                // Journals.
                var headers = journals.Values.ToDictionary(j => j.RecordID, j => ToHeader(j, events, cards, lines.Where(l => l.JournalTransactionRecordId == j.RecordID), jobs, displayPayee));

                // Lines are ordered by transaction date, then transaction id, so a transaction's
                // lines stay together. Within each transaction, false sorts before true on
                // IsCredit, so debits come first, then lines in RecordID order.
                return lines
                    .OrderBy(l => journals[l.JournalTransactionRecordId.Value].DateOccurred).ThenBy(l => l.JournalTransactionRecordId).ThenBy(l => l.IsCredit).ThenBy(l => l.RecordID)
                    .Select(l =>
                    {
                        // The indexer cannot miss, since every line was selected by an id that is
                        // a key of journals.
                        var journal = journals[l.JournalTransactionRecordId.Value];
                        // Each row carries its transaction's totals. For example, debits of 60 and
                        // 40 against one credit of 100 give TotalDebit 100 and TotalCredit 100 on
                        // all three rows.
                        var journalLines = lines.Where(o => o.JournalTransactionRecordId == journal.RecordID).ToList();
                        // A missing id or a missing record gives null, so the account fields fall
                        // back to 0 or null.
                        var account = l.AccountRecordId.HasValue ? accounts.GetValueOrDefault(l.AccountRecordId.Value) : null;
                        var job = l.JobId.HasValue ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                        // Only the direct parent is looked up; SubJobOf shows one level.
                        var parentJob = job?.ParentPtr != null ? jobs.GetValueOrDefault(job.ParentPtr.Value) : null;
                        var linkedCustomer = job?.CustomerCardId != null ? cards.GetValueOrDefault(job.CustomerCardId.Value) : null;
                        // A transaction whose event id is missing or not found has no event: its
                        // memo falls back to the transaction description, and IsHistorical is set.
                        var businessEvent = journal.BusinessEventId.HasValue ? events.GetValueOrDefault(journal.BusinessEventId.Value) : null;
                        var card = businessEvent?.CardId != null ? cards.GetValueOrDefault(businessEvent.CardId.Value) : null;
                        var category = businessEvent?.CategoryId != null ? categories.GetValueOrDefault(businessEvent.CategoryId.Value) : null;
                        return new RptTransactionJournal
                        {
                            Id = l.RecordID,
                            JournalLineId = l.RecordID,
                            BusinessEventId = journal.BusinessEventId,
                            BusinessEventType = businessEvent?.Type ?? 0,
                            AccountId = l.AccountRecordId,
                            JournalTransactionId = journal.RecordID,
                            JournalType = journal.JournalType,
                            EventId = journal.EventIdentifier,
                            DateOccured = journal.DateOccurred.GetValueOrDefault(),
                            Description = journal.Description,
                            Job = job?.Identifier,
                            JobId = l.JobId,
                            AccountType = account?.AcctType ?? 0,
                            Identifier = account?.Identifier,
                            AccountName = account?.AccountName,
                            Amount = l.Amount,
                            IsCredit = l.IsCredit,
                            AmountValue = new AmountValue(l.Amount, l.AmountForeign, journal.ForeignCurrencyId),
                            TotalDebit = journalLines.Where(o => !o.IsCredit).Sum(o => o.Amount),
                            TotalCredit = journalLines.Where(o => o.IsCredit).Sum(o => o.Amount),
                            SubJobOf = parentJob?.Identifier,
                            JobName = job?.Name,
                            JobDescription = job?.Description,
                            JobContact = job?.Contact,
                            PercentCompletedNullable = job?.PercentCompleted,
                            StartDate = job?.StartDate,
                            FinishDate = job?.EndDate,
                            JobManager = job?.Manager,
                            LinkedCustomer = linkedCustomer != null ? GetCardName(linkedCustomer.RecordID, linkedCustomer.IsIndividual, linkedCustomer.CompanyName, linkedCustomer.Name, linkedCustomer.Name2) : null,
                            JobStatusNullable = job?.IsActive,
                            ReimbursableNullable = job?.IsTrackReimbursements,
                            UserId = journal.UserId,
                            ReconciledDate = l.ReconciledDate,
                            Memo = businessEvent != null ? businessEvent.Memo : journal.Description,
                            Name = card != null ? GetCardName(card.RecordID, card.IsIndividual, card.CompanyName, card.Name, card.Name2) : string.Empty,
                            Payee = businessEvent?.Address,
                            AllocationMemo = l.Description,
                            CategoryId = businessEvent?.CategoryId,
                            CategoryNumber = category?.CategoryNumber,
                            CategoryName = category?.CategoryName,
                            Is13Period = journal.Is13Period ? 1 : 0,
                            ForeignCurrencyId = journal.ForeignCurrencyId,
                            ForeignCurrencyCode = journal.ForeignCurrencyCode,
                            CurrencyCode = journal.ForeignCurrencyId.HasValue ? journal.ForeignCurrencyCode : localCurrencyCode,
                            IsHistorical = businessEvent == null,
                            Journals = headers[journal.RecordID]
                        };
                    })
                    .Cast<IRptTransactionJournal>()
                    .ToList()
                    .AsReadOnly();
            }
        }

        /// <summary>
        /// The header of the journal transaction RecID when it was entered in the journal
        /// SourceJournal; empty when there is no such transaction.
        /// </summary>
        internal IEnumerable<IRptJournals> GetJournalHeader(int RecID, int SourceJournal)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFJournalTransaction> journalTransactions = dataContext.GetTable<PFJournalTransaction>();
                // Both the record id and the source journal must match; otherwise the list is
                // empty and so is the result.
                var journals = journalTransactions.Where(j => j.RecordID == RecID && j.JournalType == SourceJournal).ToList();
                var displayPayee = GetDisplayPayee(dataContext);
                var events = GetEvents(dataContext, journals.Where(j => j.BusinessEventId.HasValue).Select(j => j.BusinessEventId.Value));
                var cards = GetCards(dataContext, events.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value));
                IQueryable<PFJournalLine> journalLines = dataContext.GetTable<PFJournalLine>();
                // All lines of the transaction are read so ToHeader can take the job from the
                // first line that has one.
                var lines = journalLines.Where(l => l.JournalTransactionRecordId == RecID).ToList();
                IQueryable<PFJob> jobTable = dataContext.GetTable<PFJob>();
                var jobs = jobTable.ToList().ToDictionary(j => j.RecordID);

                return journals.Select(j => (IRptJournals)ToHeader(j, events, cards, lines, jobs, displayPayee)).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// The header of a journal transaction: its business event's card and memo (or the
        /// transaction's own description when it has no event), the first job of its lines, and
        /// a description that names an individual card, or else gives the memo (or, for a
        /// disbursement when the payee is preferred, the payee).
        /// </summary>
        private static RptJournals ToHeader(PFJournalTransaction journal, Dictionary<int, PFBusinessEvent> events, Dictionary<int, PFCard> cards,
            IEnumerable<PFJournalLine> lines, Dictionary<int, PFJob> jobs, bool displayPayee)
        {
            // As in the report rows, a missing event leaves the card null, and the card fields and
            // EventType fall back.
            var businessEvent = journal.BusinessEventId.HasValue ? events.GetValueOrDefault(journal.BusinessEventId.Value) : null;
            var card = businessEvent?.CardId != null ? cards.GetValueOrDefault(businessEvent.CardId.Value) : null;
            // Card fields are passed as nullable values so the call also works when there is no
            // card.
            var cardName = GetCardName(card?.RecordID, card?.IsIndividual, card?.CompanyName, card?.Name, card?.Name2);
            // The memo comes from the event when there is one, else from the transaction
            // description.
            var memo = businessEvent != null ? businessEvent.Memo : journal.Description;
            // FirstOrDefault gives 0 when no line has a job, and the Job property below then stays
            // null. Otherwise the first job in the order the lines were passed is used.
            var jobId = lines.Where(l => l.JobId.HasValue).Select(l => l.JobId.Value).FirstOrDefault();
            return new RptJournals
            {
                Id = journal.RecordID,
                JournalType = (SourceJournalType)journal.JournalType,
                EventType = businessEvent?.Type ?? 0,
                DateOccured = journal.DateOccurred.GetValueOrDefault(),
                Description = GetJobDescription(card?.RecordID, card?.IsIndividual, cardName, journal.JournalType, displayPayee, businessEvent?.Address, memo),
                Job = jobId != 0 ? jobs.GetValueOrDefault(jobId)?.Identifier : null,
                Payee = businessEvent?.Address,
                Memo = memo,
                CardId = card?.RecordID,
                CardName = cardName,
                Is13Period = journal.Is13Period
            };
        }

        /// <summary>
        /// Reads the company preference on whether disbursement headers show the payee.
        /// </summary>
        private static bool GetDisplayPayee(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFCompanyPreferences> preferences = dataContext.GetTable<PFCompanyPreferences>();
            // Takes the first preferences row; with no row the result is false.
            return preferences.Select(p => p.DisplayPayee).FirstOrDefault();
        }

        private static Dictionary<int, PFBusinessEvent> GetEvents(IEFFlatPresentationContext dataContext, IEnumerable<int> eventIds)
        {
            // Ids are de-duplicated before the query, and the events are keyed by RecordID for the
            // lookups in ToHeader and the report rows.
            var ids = eventIds.Distinct().ToList();
            IQueryable<PFBusinessEvent> businessEvents = dataContext.GetTable<PFBusinessEvent>();
            return businessEvents.Where(e => ids.Contains(e.RecordID)).ToList().ToDictionary(e => e.RecordID);
        }

        private static Dictionary<int, PFCard> GetCards(IEFFlatPresentationContext dataContext, IEnumerable<int> cardIds)
        {
            // Card ids come from several sources that can repeat, so they are de-duplicated first.
            var ids = cardIds.Distinct().ToList();
            IQueryable<PFCard> cards = dataContext.GetTable<PFCard>();
            // An empty id list matches no card and gives an empty dictionary.
            return cards.Where(c => ids.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
        }
    }
}
