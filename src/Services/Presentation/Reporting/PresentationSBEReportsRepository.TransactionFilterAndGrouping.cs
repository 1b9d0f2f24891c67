/*
 * Turns cash-expensed report rows into account transaction rows and flags the ones whose tax sums
 * to zero. TransactionGroupedByAccountEvent collapses report steps into one
 * RptAccountTransactionCash per Id, line, account, event and tax transaction.
 * TransactionsFilteredByTax then sets IsFiltered on those rows by checking grouped tax sums taken
 * from the taxed lines.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.PresentationDomain.Reporting;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;

    /// <summary>
    /// PresentationSBEReportsRepository.
    /// </summary>
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>
        /// Flags rows in place and returns the same list instance, so nothing is removed. A row is
        /// matched only on ItemId, Id and LineId, not on TaxTransactionId. So a line with two tax
        /// transactions summing to 5 and to 0 (for example +3 and -3) is still flagged.
        /// </summary>
        private IList<RptAccountTransactionCash> TransactionsFilteredByTax(IList<RptAccountTransactionCash> currentAccountTransactions, IList<ReportTransactionTaxStep> taxedTransactionLines)
        {
            // Sums calculated tax for each tax transaction of each item line. ToList builds the
            // sums once, rather than on every Any call in the loop below. If there are no taxed
            // lines, nothing is flagged.
            var lineSumsByItemAndTaxTransaciton = taxedTransactionLines
                .GroupBy(l => new { l.Id, l.LineId, l.ItemId, l.TaxTransactionId })
                .Select(g => new { g, totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount) })
                .Select(s => new
                {
                    s.g.Key.Id,
                    s.g.Key.LineId,
                    s.g.Key.ItemId,
                    s.g.Key.TaxTransactionId,
                    CalculatedAmount = s.totalCalculatedTax
                })
                .ToList();

            foreach (var transactionLine in currentAccountTransactions)
            {
                var isFiltered = lineSumsByItemAndTaxTransaciton.Any(a => a.ItemId == transactionLine.ItemId
                    && a.Id == transactionLine.Id
                    && a.LineId == transactionLine.LineId
                    && a.CalculatedAmount == 0);

                // Only ever sets the flag to true, so a flag already set on a row is kept.
                if (isFiltered)
                {
                    transactionLine.IsFiltered = true;
                }
            }

            return currentAccountTransactions;
        }

        /// <summary>
        /// Each group becomes one row, and every field comes from the group's first step; amounts
        /// within a group are not summed. For example, two steps sharing all five keys yield one
        /// row built from the first step's amounts.
        /// </summary>
        private IList<RptAccountTransactionCash> TransactionGroupedByAccountEvent(List<ReportTransactionStep> reportedTransactions)
        {
            var accountTransactions = reportedTransactions
                .GroupBy(g => new { g.Id, g.LineId, g.AccountId, g.EventId, g.TaxTransactionId })
                .Select(g => new RptAccountTransactionCash
                {
                    Id = g.Select(s => s.Id).FirstOrDefault(),
                    AccountId = g.Select(s => s.AccountId).FirstOrDefault(),
                    AccountNumber = g.Select(s => s.AccountNumber).FirstOrDefault(),
                    AccountName = g.Select(s => s.AccountName).FirstOrDefault(),
                    EventId = g.Select(s => s.EventId).FirstOrDefault(),
                    IDNumber = g.Select(s => s.IDNumber).FirstOrDefault(),
                    JournalType = SourceJournalType.CashExpensed,
                    Source = ReportHelper.ConvertJournalTypeToSrc(SourceJournalType.CashExpensed),
                    Date = g.Select(d => d.Date).FirstOrDefault(),
                    Memo = g.Select(m => m.Memo).FirstOrDefault(),
                    IsP13 = g.Select(p => p.IsP13).FirstOrDefault(),
                    //// The payline amount is zero when the tax is exclusive, but Admin Manual needs Actual Amount greater than zero.
                    //// Use Cached Amount which has correct value.
                    Debit = GetDebitCreditValue(
                        g.Select(s => s.CachedAmount).FirstOrDefault() ?? 0,
                        g.Select(s => s.CachedTaxAmount).FirstOrDefault() ?? 0,
                        g.Select(s => s.PaylineAmount).FirstOrDefault(),
                        g.Select(s => s.LineAmount).FirstOrDefault(),
                        g.Select(s => s.TaxTransactionCalculatedTaxAmount).FirstOrDefault(),
                        g.Select(s => s.TaxTransactionId).FirstOrDefault(),
                        g.Select(s => s.TaxCodeRate).FirstOrDefault() ?? 0),
                    ExpensedTax = GetPayedTaxValue(
                        g.Select(s => s.CachedAmount).FirstOrDefault() ?? 0,
                        g.Select(s => s.CachedTaxAmount).FirstOrDefault() ?? 0,
                        g.Select(s => s.PaylineAmount).FirstOrDefault(),
                        g.Select(s => s.LineAmount).FirstOrDefault(),
                        g.Select(s => s.TaxCodeType).FirstOrDefault(),
                        g.Select(s => s.TaxTransactionCalculatedTaxAmount).FirstOrDefault(),
                        g.Select(s => s.TotalPayedExpensedRate).FirstOrDefault(),
                        g.Select(s => s.TotalPayedExpensedAmount).FirstOrDefault(),
                        g.Select(s => s.TaxTransactionId).FirstOrDefault(),
                        g.Select(s => s.TaxCodeRate).FirstOrDefault() ?? 0)
                })
                .ToList();

            // Returns a new list, which is empty when there are no reported transactions.
            return accountTransactions;
        }
    }
}
