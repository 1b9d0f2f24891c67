/*
 * Reads banking views from the EF presentation context. GetBankRegisterSummary gives one row per
 * business event posted to an account in a date range, netting that event's lines on the account.
 * GetPrepareBankDepositSummary lists receipts and payments still waiting in undeposited funds,
 * with payment method names. Each call opens and disposes its own context from
 * PresentationDataContextFactory, and rows are finished in memory after ToList, where enum mapping
 * and the signing done by Undeposited run. BankSummaryEqualityComparer lets Distinct collapse the
 * register to one row per business event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The bank register and the receipts waiting in undeposited funds.
    /// </summary>
    public partial class PresentationBankingRepository : BasePresentationRepository
    {
        internal PresentationBankingRepository(ICompanyFile companyFile) : base(companyFile)
        {
        }

        public PresentationBankingRepository(ICompanyFile companyFile, IPresentationDataContextFactory presentationDataContextFactory) : base(companyFile, presentationDataContextFactory)
        {
        }

        /// <summary>
        /// Two register rows count as equal when their business event record ids match, so Distinct
        /// keeps the first row of each event. Journal transactions without a business event all map
        /// to id 0 and so share one row.
        /// </summary>
        private class BankSummaryEqualityComparer : IEqualityComparer<BankRegisterSummary>
        {
            public bool Equals(BankRegisterSummary x, BankRegisterSummary y)
            {
                return x.BusinessEventRecordId == y.BusinessEventRecordId;
            }

            public int GetHashCode(BankRegisterSummary bankRegisterSummary)
            {
                // Hashes only the record id to stay consistent with Equals, and returns 0 for a
                // null row.
                return bankRegisterSummary?.BusinessEventRecordId.GetHashCode() ?? 0;
            }
        }

        /// <summary>
        /// The transactions posted to the account and dated in the range (both ends included),
        /// one a business event: a debit to the account is a deposit, a credit a withdrawal, and
        /// an event with several lines on the account shows their net.
        /// </summary>
        internal IEnumerable<IBankRegisterSummary> GetBankRegisterSummary(int accountId, DateTime from, DateTime to)
        {
            using (var dataContext = PresentationDataContextFactory.GetEFPresentationContext(CompanyFile))
            {
                // Both ends are cut to whole days and the upper bound moves to the next midnight.
                // From and to on the same day therefore cover that entire day.
                var fromDate = from.Date;
                var toDate = to.Date.AddDays(1);
                // Only lines posted to accountId are read. The date, transaction and line ordering
                // makes the row Distinct keeps per event that event's earliest line. Signed makes
                // debits positive and credits negative. Memo falls back to the line description
                // when there is no event memo.
                var lines = dataContext.GetTable<PJournalLine>()
                    .Where(l => l.AccountRecordId == accountId && l.JournalTransaction.DateOccurred >= fromDate && l.JournalTransaction.DateOccurred < toDate)
                    .OrderBy(l => l.JournalTransaction.DateOccurred).ThenBy(l => l.JournalTransaction.RecordID).ThenBy(l => l.RecordID)
                    .Select(l => new
                    {
                        BusinessEventRecordId = l.JournalTransaction.BusinessEventId ?? 0,
                        JournalTransactionId = l.JournalTransaction.RecordID,
                        l.JournalTransaction.DateOccurred,
                        IdNumber = l.JournalTransaction.EventIdentifier,
                        Memo = l.JournalTransaction.BusinessEvent.Memo ?? l.Description,
                        l.JournalTransaction.JournalType,
                        Signed = l.IsCredit ? -l.Amount : l.Amount,
                        IsReconciled = l.ReconciledDate != null
                    }).ToList();

                // Nets each business event over its lines on this account in range. Lines of +100
                // and -30 net to 70, giving Deposit 70 and Withdrawal 0. A net of -50 gives
                // Deposit 0 and Withdrawal 50, and a net of zero shows neither.
                var netByEvent = lines.GroupBy(l => l.BusinessEventRecordId).ToDictionary(g => g.Key, g => g.Sum(l => l.Signed));
                // Every row of one event carries the same net amounts. The row Distinct keeps
                // therefore takes its date, id, memo, source journal and reconciled flag from the
                // event's first line.
                return lines.Select(l => new BankRegisterSummary
                    {
                        BusinessEventRecordId = l.BusinessEventRecordId,
                        JournalTransactionId = l.JournalTransactionId,
                        DateOccurred = l.DateOccurred,
                        IdNumber = l.IdNumber,
                        Memo = l.Memo,
                        SourceJournal = (SourceJournalType)l.JournalType,
                        Deposit = Math.Max(netByEvent[l.BusinessEventRecordId], 0),
                        Withdrawal = Math.Max(-netByEvent[l.BusinessEventRecordId], 0),
                        IsReconciled = l.IsReconciled
                    })
                    .Distinct(new BankSummaryEqualityComparer())
                    .Cast<IBankRegisterSummary>().ToList();
            }
        }

        /// <summary>
        /// The receipts and payments recorded to undeposited funds and not yet banked (their
        /// IsDeposited flag is false; null marks an event banked straight away), dated on or before
        /// the end date when one is given. Money paid out counts negative. Payment methods, when
        /// given, keep the receipts whose payment method has one of the names (a null name keeps
        /// receipts with none); events that carry no payment details are always kept.
        /// </summary>
        internal IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime? endDate, string[] paymentMethods)
        {
            using (var dataContext = PresentationDataContextFactory.GetEFPresentationContext(CompanyFile))
            {
                IQueryable<PBusinessEvent> events = dataContext.GetTable<PBusinessEvent>();
                // Without an end date the MaxValue bound lets every undeposited event through.
                // Otherwise the bound is the midnight after endDate, so the whole end day counts.
                var end = endDate?.Date.AddDays(1) ?? DateTime.MaxValue;
                // These three queries are held in variables because each is used twice: once to
                // read payment method names and once to build rows.
                var receipts = events.OfType<PCashReceiptEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end);
                var customerPayments = events.OfType<PReceivePaymentEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end);
                var refundsReceived = events.OfType<PReceiveRefundEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end);
                // Only receipts, customer payments and refunds received have their payment method
                // read, so only their ids become keys in methods. ToDictionary throws if one
                // record id comes back from more than one of the three queries.
                var methods = receipts.Select(e => new { e.RecordID, Method = e.PaymentDetails.PaymentMethod.Description }).ToList()
                    .Concat(customerPayments.Select(e => new { e.RecordID, Method = e.PaymentDetails.PaymentMethod.Description }).ToList())
                    .Concat(refundsReceived.Select(e => new { e.RecordID, Method = e.PaymentDetails.PaymentMethod.Description }).ToList())
                    .ToDictionary(e => e.RecordID, e => e.Method);

                // Receipts, customer payments, refunds received and sales get sign 1; cash
                // payments, bill payments, refunds paid and purchases get -1. Their amount is the
                // cached amount plus cached tax. Transfers are mapped inline with the cached
                // amount alone, unsigned and without tax.
                var rows = Undeposited(receipts, 1)
                    .Concat(Undeposited(customerPayments, 1))
                    .Concat(Undeposited(refundsReceived, 1))
                    .Concat(Undeposited(events.OfType<PSaleEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end), 1))
                    .Concat(Undeposited(events.OfType<PCashPaymentEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end), -1))
                    .Concat(Undeposited(events.OfType<PPayBillEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end), -1))
                    .Concat(Undeposited(events.OfType<PPayRefundEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end), -1))
                    .Concat(Undeposited(events.OfType<PPurchaseEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end), -1))
                    .Concat(events.OfType<PTransferMoneyEvent>().Where(e => e.IsDeposited == false && e.DateOccurred < end)
                        .Select(e => new { e.RecordID, e.Type, e.DateOccurred, e.Description, e.Memo, e.AccountId, e.CachedAmount }).ToList()
                        .Select(e => new PrepareBankDepositSummary
                        {
                            BusinessEventId = e.RecordID,
                            DomainType = BusinessEventMappings.GetType((BusinessEventDbTypeNumber)e.Type),
                            AccountID = e.AccountId,
                            DateOccurred = e.DateOccurred,
                            EventIdentifier = e.Description,
                            Memo = e.Memo,
                            Amount = e.CachedAmount
                        }))
                    .ToList();

                // Events outside the three kinds whose methods were read get a null PaymentMethod.
                rows.ForEach(r => r.PaymentMethod = methods.TryGetValue(r.BusinessEventId, out var method) ? method : null);
                // With a filter, an event that has no key in methods is always kept, and one with
                // a key is kept only if its name, possibly null, is listed. A filter of {"Cash"}
                // keeps a sale and a Cash receipt but drops a Cheque receipt. Rows of all kinds
                // are then merged into date and event id order.
                return rows
                    .Where(r => paymentMethods == null || !methods.ContainsKey(r.BusinessEventId) || paymentMethods.Contains(r.PaymentMethod))
                    .OrderBy(r => r.DateOccurred).ThenBy(r => r.BusinessEventId)
                    .Cast<IPrepareBankDepositSummary>().ToList();
            }
        }

        /// <summary>
        /// The sign turns money out negative. A purchase of 100 with 10 tax becomes -110.
        /// </summary>
        private static IEnumerable<PrepareBankDepositSummary> Undeposited<TEvent>(IQueryable<TEvent> undeposited, int sign) where TEvent : PBaseTransferEvent
        {
            // The anonymous projection limits the query to the needed columns.
            // BusinessEventMappings.GetType and the sign are applied in memory after ToList.
            return undeposited.Select(e => new { e.RecordID, e.Type, e.DateOccurred, e.Description, e.Memo, e.AccountId, Amount = e.CachedAmount + e.CachedTaxAmount })
                .ToList()
                .Select(e => new PrepareBankDepositSummary
                {
                    BusinessEventId = e.RecordID,
                    DomainType = BusinessEventMappings.GetType((BusinessEventDbTypeNumber)e.Type),
                    AccountID = e.AccountId,
                    DateOccurred = e.DateOccurred,
                    EventIdentifier = e.Description,
                    Memo = e.Memo,
                    Amount = sign * e.Amount
                });
        }
    }
}
