/*
 * Lists the journal lines behind the payables, receivables, tax code and payroll liability
 * reconciliation exception reports. GetLinkedAccountLines is the shared read. It pulls the lines
 * posted to a set of accounts in a date range under the period 13 option, orders them by date and
 * then line, and drops those whose business event is of a type the caller names. Each public
 * method picks its accounts, calls that read, and shapes each line into a report row, with
 * SourceName supplying the journal type's name. The payables and receivables lists also attach the
 * header row that their ParentHeader methods return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The exception reports that list the journal lines which may explain why a linked account
    /// does not agree with what the ledgers behind it say: lines posted to the account by anything
    /// other than the transactions that keep it.
    /// </summary>
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>A journal line posted to an account, with its transaction and event.</summary>
        private class LinkedAccountLine
        {
            public int JournalLineId { get; set; }

            public int AccountId { get; set; }

            public int JournalTransactionId { get; set; }

            /// <summary>
            /// The raw journal type number. SourceName and the report rows cast it to
            /// SourceJournalTypes.
            /// </summary>
            public int JournalType { get; set; }

            public string Description { get; set; }

            public DateTime DateOccurred { get; set; }

            public bool Is13Period { get; set; }

            /// <summary>
            /// This is the size of the line. IsCredit gives its side, and each report derives its
            /// own sign from the pair.
            /// </summary>
            public decimal Amount { get; set; }

            public bool IsCredit { get; set; }

            public string JobNumber { get; set; }

            /// <summary>
            /// Both the event id and the event type are null when the transaction has no business
            /// event. Such lines always pass the event-type filter.
            /// </summary>
            public int? BusinessEventId { get; set; }

            public int? BusinessEventType { get; set; }

            public string Memo { get; set; }
        }

        /// <summary>
        /// The journal lines posted to the accounts between the dates (period 13 as the option
        /// says) by transactions whose event is not of the given types.
        /// </summary>
        private List<LinkedAccountLine> GetLinkedAccountLines(IEnumerable<int> accountIds, DateTime? from, DateTime to, Period13Options option, params int[] keptByEventTypes)
        {
            // The ids are materialised once so the query's Contains has a fixed list to send to
            // the database.
            var ids = accountIds.ToList();
            // The upper bound is the midnight after the end date, and the comparison below is a
            // strict less-than. So every line on the end date counts whatever its time: an end of
            // 31 March at 14:00 becomes a bound of 1 April 00:00.
            var end = to.Date.AddDays(1);
            using (var context = CreateEFFlatDataContext())
            {
                IQueryable<PFJournalLine> journalLines = context.GetTable<PFJournalLine>();
                // A null start means no lower bound. AllPeriods excludes period 13 transactions,
                // This13Year keeps only period 13 transactions, and any other option applies no
                // period 13 filter.
                var lines = journalLines
                    .Where(jl => jl.AccountRecordId != null && ids.Contains(jl.AccountRecordId.Value) &&
                                 jl.JournalTransaction.DateOccurred < end &&
                                 (from == null || jl.JournalTransaction.DateOccurred >= from) &&
                                 (option != Period13Options.AllPeriods || !jl.JournalTransaction.Is13Period) &&
                                 (option != Period13Options.This13Year || jl.JournalTransaction.Is13Period))
                    .Select(jl => new LinkedAccountLine
                    {
                        JournalLineId = jl.RecordID,
                        AccountId = jl.AccountRecordId.Value,
                        JournalTransactionId = jl.JournalTransaction.RecordID,
                        JournalType = jl.JournalTransaction.JournalType,
                        Description = jl.JournalTransaction.Description,
                        DateOccurred = jl.JournalTransaction.DateOccurred.Value,
                        Is13Period = jl.JournalTransaction.Is13Period,
                        Amount = jl.Amount,
                        IsCredit = jl.IsCredit,
                        JobNumber = jl.Job.Identifier,
                        BusinessEventId = jl.JournalTransaction.BusinessEventId,
                        BusinessEventType = jl.JournalTransaction.BusinessEvent.Type,
                        Memo = jl.JournalTransaction.BusinessEvent.Memo,
                    })
                    .OrderBy(jl => jl.DateOccurred).ThenBy(jl => jl.JournalLineId)
                    .ToList();
                // The event-type exclusion runs in memory, after the rows have been loaded. When
                // no types are passed, every line is kept.
                return lines.Where(jl => jl.BusinessEventType == null || !keptByEventTypes.Contains(jl.BusinessEventType.Value)).ToList();
            }
        }

        /// <summary>
        /// Gives the enum member's name. A number that has no member comes back as its digits.
        /// </summary>
        private static string SourceName(int journalType)
        {
            return ((SourceJournalTypes)journalType).ToString();
        }

        /// <summary>
        /// Lines posted to the payables account up to the date by anything but purchases and bill
        /// payments, under the payables reconciliation header.
        /// </summary>
        public IEnumerable<IRptExceptionsPayablesReconciliation> GetExceptionsPayablesReconciliationList(DateTime asAt, Period13Options period13Option)
        {
            // A null start date is passed, so the lines run from the earliest posting up to the
            // as-at date.
            var accountId = GetDefaultAccountId(DefaultAccountSettingType.LinkAccountForPurchases);
            var parent = GetExceptionsPayablesReconciliationParentHeader(asAt, period13Option);
            // Debits and credits are shown in separate nullable columns. TotalAmount counts a
            // credit as positive, the payables account's own side, so a debit of 200 gives -200.
            return GetLinkedAccountLines(new[] { accountId }, null, asAt, period13Option, PPurchaseEvent.PPurchaseEvent_TypeId, PPayBillEvent.PPayBillEvent_TypeId)
                .Select(jl => new RptExceptionsPayablesReconciliation
                {
                    Id = jl.JournalLineId,
                    EventId = jl.BusinessEventId.GetValueOrDefault(),
                    IdNumber = jl.Description,
                    Source = SourceName(jl.JournalType),
                    SourceType = jl.JournalType,
                    DateOccurred = jl.DateOccurred,
                    Memo = jl.Memo,
                    Debit = jl.IsCredit ? (decimal?)null : jl.Amount,
                    Credit = jl.IsCredit ? jl.Amount : (decimal?)null,
                    TotalAmount = jl.IsCredit ? jl.Amount : -jl.Amount,
                    JobNumber = jl.JobNumber,
                    Is13Period = jl.Is13Period,
                    parentData = parent,
                })
                .ToList();
        }

        /// <summary>
        /// Lines posted to the receivables account up to the date by anything but sales and
        /// customer payments, under the receivables reconciliation header.
        /// </summary>
        public IEnumerable<IRptExceptionsReceivablesReconciliation> GetExceptionsReceivablesReconciliationList(DateTime asAt, Period13Options period13Option)
        {
            // The as-at date again has no lower bound; only sales and customer payments are
            // excluded.
            var accountId = GetDefaultAccountId(DefaultAccountSettingType.CustomerAccount);
            var parent = GetExceptionsReceivablesReconciliationParentHeader(asAt, period13Option);
            // Unlike the payables list, the empty column here is a zero amount rather than null.
            // TotalAmount counts a debit as positive, so a credit of 200 gives -200.
            return GetLinkedAccountLines(new[] { accountId }, null, asAt, period13Option, PSaleEvent.PSaleEvent_TypeId, PReceivePaymentEvent.PReceivePaymentEvent_TypeId)
                .Select(jl => new RptExceptionsReceivablesReconciliation
                {
                    Id = jl.JournalLineId,
                    EventId = jl.BusinessEventId.GetValueOrDefault(),
                    IdNumber = jl.Description,
                    Source = SourceName(jl.JournalType),
                    SourceType = jl.JournalType,
                    DateOccurred = jl.DateOccurred,
                    Memo = jl.Memo,
                    Debit = new AmountValue(jl.IsCredit ? decimal.Zero : jl.Amount),
                    Credit = new AmountValue(jl.IsCredit ? jl.Amount : decimal.Zero),
                    TotalAmount = new AmountValue(jl.IsCredit ? -jl.Amount : jl.Amount),
                    JobNumber = jl.JobNumber,
                    Is13Period = jl.Is13Period,
                    ParentData = parent,
                })
                .ToList();
        }

        /// <summary>
        /// For each tax code's collected and paid accounts, the lines posted to the account in the
        /// range by general journal entries (which carry no tax of their own), with the account's
        /// balance at the end of the range.
        /// </summary>
        public IEnumerable<IRptExceptionsTaxCodeReconciliation> GetExceptionsTaxCodeReconciliationViewModels(DateTime fromDate, DateTime toDate, Period13Options period13Option)
        {
            // Each tax code gives up to two links: its collected account and its paid account.
            List<(PFTaxCode TaxCode, PFAccount Account, bool IsCollected)> links;
            using (var context = CreateEFFlatDataContext())
            {
                IQueryable<PFTaxCode> taxCodes = context.GetTable<PFTaxCode>();
                // The pairs are formed after ToList, in memory. A code with no paid account keeps
                // only its collected link. An account shared by several codes appears in several
                // links, so its lines are repeated under each of them.
                links = taxCodes
                    .Select(t => new { TaxCode = t, Collected = t.TaxCodeCollectedAccount.Account, Paid = t.TaxCodePaidAccount.Account })
                    .ToList()
                    .SelectMany(t => new[] { (t.TaxCode, Account: t.Collected, IsCollected: true), (t.TaxCode, Account: t.Paid, IsCollected: false) })
                    .Where(t => t.Account != null)
                    .ToList();
            }

            var helper = new ReportAccountBalanceHelper(_companyFile);
            // The balance shown on every row is the account's balance as of the end date, not a
            // running balance.
            var balances = helper.GetAccountAsOfBalances(toDate, period13Option).ToDictionary(b => b.Id, b => b.Amount);
            // After the excluded types are dropped, only lines with no event or a general
            // accounting event remain. So the rows are the entries that were made by hand.
            var lines = GetLinkedAccountLines(links.Select(l => l.Account.RecordID).Distinct(), fromDate, toDate, period13Option,
                    PSaleEvent.PSaleEvent_TypeId, PPurchaseEvent.PPurchaseEvent_TypeId, PCashPaymentEvent.PCashPaymentEvent_TypeId, PCashReceiptEvent.PCashReceiptEvent_TypeId)
                .Where(jl => jl.BusinessEventType == null || jl.BusinessEventType == PGeneralAccountingEvent.PGeneralAccountingEvent_TypeId)
                .ToList();

            return links.SelectMany(link => lines.Where(jl => jl.AccountId == link.Account.RecordID).Select(jl =>
                {
                    var isCollected = link.IsCollected;
                    // A credit is positive. On a collected account the collected column takes this
                    // value. On a paid account the paid column takes its negation, so a debit of
                    // 50 there shows as 50 and a credit of 50 shows as -50.
                    var signed = jl.IsCredit ? jl.Amount : -jl.Amount;
                    return new RptExceptionsTaxCodeReconciliation(
                        jl.JournalLineId, jl.Description, SourceName(jl.JournalType), jl.DateOccurred, jl.Memo,
                        jl.IsCredit ? (decimal?)null : jl.Amount, jl.IsCredit ? jl.Amount : (decimal?)null, jl.JobNumber,
                        isCollected ? signed : (decimal?)null, isCollected ? (decimal?)null : -signed,
                        balances.TryGetValue(link.Account.RecordID, out var balance) ? balance : decimal.Zero,
                        link.TaxCode.RecordID, link.Account.RecordID, link.Account.AccountNumber,
                        link.Account.Identifier, (AccountType)link.Account.AcctType, link.Account.AccountName, link.Account.AccountDescription)
                    {
                        SourceType = jl.JournalType,
                        IsCredit = jl.IsCredit,
                        Amount = jl.Amount,
                        Is13Period = jl.Is13Period,
                        CodeType = (TaxCodeType)link.TaxCode.TaxCodeType,
                    };
                }))
                .Cast<IRptExceptionsTaxCodeReconciliation>()
                .ToList();
        }

        /// <summary>
        /// For each account that a payroll category posts its liability to: the account's balance
        /// at the date, the liability that pays accrued and pay liability payments have not paid,
        /// and the lines posted to it; entries other than pays and liability payments are marked
        /// as adjustments.
        /// </summary>
        public IEnumerable<IRptPayrollLiabilitiesReconciliation> GetExceptionsPayrollLiabilitiesReconciliation(DateTime toDate, Period13Options period13Option)
        {
            // Every distinct account that a payroll category points to. Categories that have no
            // account are skipped.
            List<PFAccount> accounts;
            using (var context = CreateEFFlatDataContext())
            {
                IQueryable<PFPayrollCategory> categories = context.GetTable<PFPayrollCategory>();
                accounts = categories.Where(c => c.Account != null).Select(c => c.Account).Distinct().ToList();
            }

            var helper = new ReportAccountBalanceHelper(_companyFile);
            var balances = helper.GetAccountAsOfBalances(toDate, period13Option).ToDictionary(b => b.Id, b => b.Amount);
            var payrollEvents = new[] { PEmployeePaymentEvent.PEmployeePaymentEvent_TypeId, PPayLiabilityEvent.PPayLiabilityEvent_TypeId };
            // No event types are excluded, so all lines posted to the accounts up to the date are
            // returned, from the earliest posting onward.
            var lines = GetLinkedAccountLines(accounts.Select(a => a.RecordID), null, toDate, period13Option);

            return accounts.SelectMany(account =>
                {
                    var accountLines = lines.Where(jl => jl.AccountId == account.RecordID).ToList();
                    // The accrued amount is credits less debits of pay and liability payment lines
                    // only. For example, pays crediting 1000 and a liability payment debiting 600
                    // give 400. The same figure repeats on every row of the account.
                    var accrued = accountLines.Where(jl => jl.BusinessEventType.HasValue && payrollEvents.Contains(jl.BusinessEventType.Value))
                        .Sum(jl => jl.IsCredit ? jl.Amount : -jl.Amount);
                    // An account with no lines in the range produces no rows, so its balance does
                    // not appear either.
                    return accountLines.Select(jl => new RptPayrollLiabilitiesReconciliation
                    {
                        AcctId = account.RecordID,
                        AcctNumber = account.Identifier,
                        AcctName = account.AccountName,
                        AccruedPayrollAmt = accrued,
                        AcctBalance = balances.TryGetValue(account.RecordID, out var balance) ? balance : decimal.Zero,
                        JournalId = jl.JournalTransactionId,
                        JournalDesc = jl.Description,
                        JournalType = (SourceJournalTypes)jl.JournalType,
                        JournalDate = jl.DateOccurred,
                        EventMemo = jl.Memo,
                        TransAmt = jl.Amount,
                        IsCreditAmt = jl.IsCredit,
                        JobNumber = jl.JobNumber,
                        EventId = jl.BusinessEventId,
                        EventType = jl.BusinessEventType,
                        IsAdjustment = !(jl.BusinessEventType.HasValue && payrollEvents.Contains(jl.BusinessEventType.Value)),
                    });
                })
                .Cast<IRptPayrollLiabilitiesReconciliation>()
                .ToList();
        }
    }
}
