/*
 * Builds the income, expense, top-spending and current-month profitability graphs from journal
 * lines and budget figures. Each Create method takes a context it does not open or dispose, and
 * fills one property of the collection it is given. The income and expense graphs share
 * GetMonthlyJournalTotals and differ only in the account types read and in which side, credit or
 * debit, counts as positive. A financial year here is the twelve months from startOfFinancialYear,
 * with the end excluded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        // Income is counted as GetIncome counts it: income and cost of sales accounts, credits
        // adding and debits subtracting.
        private void CreateIncomeGraph(BusinessInsightsIncomeExpensesCollection collection, IEFPresentationContext context, DateTime startOfFinancialYear, bool accumulate)
        {
            var accountTypes = new List<short> { (short)AccountType.Income, (short)AccountType.CostOfSales };
            // Passing true makes credits positive, so a month with a credit of 500 and a debit of
            // 200 on these accounts totals 300.
            var months = GetMonthlyJournalTotals(context, startOfFinancialYear, accountTypes, true);
            collection.Income = SortAndValidateList(startOfFinancialYear, months, accumulate).Cast<IBusinessInsightsCumulativePLSummary>().ToList();
        }

        // Expenses are counted as GetExpenses counts them: expense, other expense and other income
        // accounts, debits adding and credits subtracting.
        private void CreateExpensesGraph(BusinessInsightsIncomeExpensesCollection collection, IEFPresentationContext context, DateTime startOfFinancialYear, bool accumulate)
        {
            var accountTypes = new List<short> { (short)AccountType.Expense, (short)AccountType.OtherExpense, (short)AccountType.OtherIncome };
            // Passing false makes debits positive, so a debit of 400 and a credit of 100 in a
            // month give 300.
            var months = GetMonthlyJournalTotals(context, startOfFinancialYear, accountTypes, false);
            collection.Expenses = SortAndValidateList(startOfFinancialYear, months, accumulate).Cast<IBusinessInsightsCumulativePLSummary>().ToList();
        }

        /// <summary>
        /// The journal lines of the accounts of the given types in the twelve months from
        /// startOfFinancialYear, totalled a month, each dated the first of its month.
        /// </summary>
        private static IQueryable<BusinessInsightsIncomeExpensesSummary> GetMonthlyJournalTotals(IEFPresentationContext context, DateTime startOfFinancialYear, List<short> accountTypes, bool creditIsPositive)
        {
            // The end is exclusive (the query uses <), so a year starting on the first of a month
            // covers exactly twelve whole months.
            var endDate = startOfFinancialYear.AddMonths(12);
            // The date, type and account filters run in the database, and only the date, amount
            // and credit flag are read. The monthly grouping happens in memory after ToList,
            // because it builds a new DateTime from each line's date.
            var lines = context.GetTable<PJournalLine>()
                .Where(line => line.JournalTransaction.DateOccurred >= startOfFinancialYear
                               && line.JournalTransaction.DateOccurred < endDate
                               && accountTypes.Contains(line.Account.AcctType))
                .Select(line => new { line.JournalTransaction.DateOccurred, line.Amount, line.IsCredit })
                .ToList();

            // The range filter never matches a line without a date, so .Value is only reached for
            // dated lines. A month with no lines gets no entry at all. AsQueryable only wraps the
            // in-memory list and does not go back to the database.
            return lines
                .GroupBy(line => new DateTime(line.DateOccurred.Value.Year, line.DateOccurred.Value.Month, 1))
                .Select(month => new BusinessInsightsIncomeExpensesSummary
                {
                    DateOccured = month.Key,
                    Value = month.Sum(line => line.IsCredit == creditIsPositive ? line.Amount : -line.Amount)
                })
                .AsQueryable();
        }

        /// <summary>
        /// The ten expense accounts (cost of sales too when asked) with the most spent on them in
        /// the financial year, most first.
        /// </summary>
        private void CreateTopSpendingActualGraph(BusinessInsightsTopSpendingCollection collection, IEFPresentationContext context, DateTime startOfFinancialYear, bool includesCostOfSales)
        {
            // Unlike the expenses graph, other income is not counted here, and cost of sales is
            // counted only when includesCostOfSales is set.
            var accountTypes = new List<short> { (short)AccountType.Expense, (short)AccountType.OtherExpense };
            if (includesCostOfSales)
            {
                accountTypes.Add((short)AccountType.CostOfSales);
            }

            var endDate = startOfFinancialYear.AddMonths(12);
            // Debits count as spending and credits reduce it, so an account with 900 debited and
            // 100 credited ranks at 800. Grouping is done in memory by account id and name. Ties
            // are broken by name, and fewer than ten rows come back when fewer accounts have
            // lines.
            collection.Actual = context.GetTable<PJournalLine>()
                .Where(line => line.JournalTransaction.DateOccurred >= startOfFinancialYear
                               && line.JournalTransaction.DateOccurred < endDate
                               && accountTypes.Contains(line.Account.AcctType))
                .Select(line => new { AccountRecordId = line.AccountRecordId.Value, line.Account.AccountName, Amount = line.IsCredit ? -line.Amount : line.Amount })
                .ToList()
                .GroupBy(line => new { line.AccountRecordId, line.AccountName })
                .Select(account => new BusinessInsightsTopSpendingSummary
                {
                    AccountRecordId = account.Key.AccountRecordId,
                    Description = account.Key.AccountName,
                    Value = account.Sum(line => line.Amount)
                })
                .OrderByDescending(account => account.Value)
                .ThenBy(account => account.Description)
                .Take(10)
                .ToList<IBusinessInsightsTopSpendingSummary>();
        }

        private void CreateCurrentMonthProfitabilityActualGraph(BusinessInsightsCurrentMonthProfitabilityCollection collection, IEFPresentationContext context, DateTime fromDate)
        {
            // Any day of the month gives the same range. A fromDate of the 17th gives the 1st of
            // that month as the start and the 1st of the next month as the end.
            var startDate = new DateTime(fromDate.Year, fromDate.Month, 1);
            var endDate = startDate.AddMonths(1);
            collection.Actual = ProfitabilitySummaries(GetIncome(context, startDate, endDate), GetExpenses(context, startDate, endDate));
        }

        private void CreateCurrentMonthProfitabilityBudgetGraph(BusinessInsightsCurrentMonthProfitabilityCollection collection, IEFPresentationContext context, DateTime fromDate)
        {
            // The budget uses the same one-month range as the actual graph, so the two collections
            // line up.
            var startDate = new DateTime(fromDate.Year, fromDate.Month, 1);
            var endDate = startDate.AddMonths(1);
            collection.Budget = ProfitabilitySummaries(GetIncomeBudget(context, startDate, endDate), GetExpensesBudget(context, startDate, endDate));
        }

        // Income, expenses and the profit between them, in that order.
        private static IList<IBusinessInsightsCurrentMonthProfitabilitySummary> ProfitabilitySummaries(decimal income, decimal expenses)
        {
            // Profit is income less expenses, so 1,000 of income and 750 of expenses give 250, and
            // a loss shows as a negative profit.
            return new List<IBusinessInsightsCurrentMonthProfitabilitySummary>
            {
                new BusinessInsightsCurrentMonthProfitabilitySummary { Description = "Income", Value = income },
                new BusinessInsightsCurrentMonthProfitabilitySummary { Description = "Expenses", Value = expenses },
                new BusinessInsightsCurrentMonthProfitabilitySummary { Description = "Profit", Value = income - expenses }
            };
        }
    }
}
