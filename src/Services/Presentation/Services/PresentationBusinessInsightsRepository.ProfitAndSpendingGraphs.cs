/*
 * Builds chart data for a financial year and for current figures: twelve-month series keyed by
 * "MMM yy" labels, a profit series, budget totals for top-spending accounts, signed income and
 * expense totals from journal lines and budgets, and owed/overdue summaries for payables and
 * receivables. The graph methods fill collection objects in place. The entry methods open one data
 * context, pass it to the actual and budget builders, and dispose it once the results are
 * materialized. The budget half of the top-spending graph reads the account ids that the actual
 * half has already placed in the collection, so the actual half must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.API.Entities;
using System.Data;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        // Creates the income minus expenses Profit Graph
        private void CreateProfitGraph(BusinessInsightsIncomeExpensesCollection collection, DateTime startOfFinancialYear)
        {
            // Starts empty and gains one entry per month, so after the loop it holds twelve
            // entries in month order at indexes 0 to 11.
            var validatedList = new List<BusinessInsightsIncomeExpensesSummary>();
            for (var index = 0; index < 12; index++)
            {
                DateTime startOfFinancialMonth = startOfFinancialYear.AddMonths(index);
                // The label uses the current culture's abbreviated month name and two-digit year;
                // a year starting in July gives "Jul yy" through "Jun yy" of the next year.
                BusinessInsightsIncomeExpensesSummary validatedSummary = validatedList.Find(s => s.Description ==
                                                                                  startOfFinancialMonth.ToString("MMM yy"));
                if (validatedSummary == null)
                {
                    validatedSummary = new BusinessInsightsIncomeExpensesSummary { DateOccured = startOfFinancialYear.AddMonths(index) };
                    validatedList.Insert(index, validatedSummary);
                }

                // First throws InvalidOperationException if no entry has this month's label, so
                // Income and Expenses must each hold one entry for every month of the year, as
                // SortAndValidateList pads them to do.
                IBusinessInsightsCumulativePLSummary incomeSummary =
                    collection.Income.First(s => s.Description == startOfFinancialMonth.ToString("MMM yy"));
                IBusinessInsightsCumulativePLSummary expensesSummary =
                    collection.Expenses.First(s => s.Description == startOfFinancialMonth.ToString("MMM yy"));

                // When Income and Expenses are running totals, the result is a running profit too;
                // for example, income 500 minus expenses 300 gives 200 for that month.
                validatedSummary.Value = incomeSummary.Value - expensesSummary.Value;
            }
            collection.Profit = validatedList.Cast<IBusinessInsightsCumulativePLSummary>().ToList();
        }

        /// <summary>
        /// Orders the query's rows, pads any missing month in the twelve-month window, and
        /// optionally turns the values into a running total, changing the summary objects in place.
        /// </summary>
        private List<BusinessInsightsIncomeExpensesSummary> SortAndValidateList(DateTime startOfFinancialYear, IQueryable<BusinessInsightsIncomeExpensesSummary> expenses, bool accumulate)
        {
            // ToList runs the query once, so the later Find, Insert and value changes work on an
            // in-memory list.
            List<BusinessInsightsIncomeExpensesSummary> validatedList = expenses.OrderBy(s => s.DateOccured).ToList();
            decimal previousValue = 0;
            for (var index = 0; index < 12; index++)
            {
                DateTime startOfFinancialMonth = startOfFinancialYear.AddMonths(index);
                BusinessInsightsIncomeExpensesSummary validatedSummary =
                    validatedList.Find(s => s.Description == startOfFinancialMonth.ToString("MMM yy"));
                // A month with no row gets a summary carrying only its date. Inserting it at the
                // month's index keeps the list in month order, provided the existing rows all fall
                // inside the year.
                if (validatedSummary == null)
                {
                    validatedSummary = new BusinessInsightsIncomeExpensesSummary
                                           {DateOccured = startOfFinancialYear.AddMonths(index)};
                    validatedList.Insert(index, validatedSummary);
                }
                // Running total example: monthly values 100, missing, 50 become 100, 100, 150,
                // because a padded month adds zero to the previous total.
                if (accumulate)
                    validatedSummary.Value = previousValue + validatedSummary.Value;

                previousValue = validatedSummary.Value;
            }
            return validatedList;
        }

        /// <summary>
        /// Sums budget amounts per account over the same twelve months, limited to the accounts
        /// already present in collection.Actual, and names each sum with its account.
        /// </summary>
        internal void CreateTopSpendingBudgetGraph(BusinessInsightsTopSpendingCollection collection, IEFPresentationContext context, DateTime startOfFinancialYear)
        {
            var top10Accounts =
                collection.Actual.Select(act => act.AccountRecordId)
                    .ToList();

            // Year and month are compared separately, giving the start month inclusive and the
            // month twelve months later exclusive; a year starting in March covers March through
            // February of the following year.
            DateTime fromDate = startOfFinancialYear;
            DateTime toDate = startOfFinancialYear.AddMonths(12);

            var groupedSummaries =
                context.GetTable<PAccountBudget>()
                    .Where(
                        ab =>
                        ((ab.Year > fromDate.Year) || ((ab.Year == fromDate.Year) && (ab.Month >= fromDate.Month))) &&
                        ((ab.Year < toDate.Year) || ((ab.Year == toDate.Year) && (ab.Month < toDate.Month))) &&
                        top10Accounts.Contains(ab.AccountId))
                    .GroupBy(ab => ab.AccountId)
                    .Select(grouped => new { AccountRecordId = grouped.Key, Value = grouped.Sum(s => s.Amount) });

            // The inner join keeps only accounts that have budget rows in the window, so Budget
            // can hold fewer entries than Actual. Its order is not tied to Actual's order.
            collection.Budget = context.GetTable<PAccount>().Join(
                    groupedSummaries, account => account.RecordID, ab => ab.AccountRecordId,
                    (account, ab) => new BusinessInsightsTopSpendingSummary
                    {
                        AccountRecordId = ab.AccountRecordId,
                        Description = account.AccountName,
                        Value = ab.Value
                    })
                .ToList<IBusinessInsightsTopSpendingSummary>();
        }

        // Creates the actual and budget portions of the Top Spending graph
        internal IEnumerable<IBusinessInsightsTopSpendingCollection> GetTopSpendingGraph(DateTime startOfFinancialYear, bool includesCostOfSales)
        {
            // The context is disposed when the method returns. Both builders materialize their
            // results before that point.
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                var c = new List<IBusinessInsightsTopSpendingCollection>();
                var collection = new BusinessInsightsTopSpendingCollection();
                c.Add(collection);

                //Inserts 'Expenses' graph on page
                CreateTopSpendingActualGraph(collection, context, startOfFinancialYear, includesCostOfSales);

                //Inserts 'Budget' graph on page
                CreateTopSpendingBudgetGraph(collection, context, startOfFinancialYear);
                // The single-element list holds the one filled collection.
                return c;
            }
        }

        // Creates the actual and budget profitability graphs of the current month
        internal IEnumerable<IBusinessInsightsCurrentMonthProfitabilityCollection> GetCurrentMonthProfitabilityGraph(DateTime fromDate)
        {
            // Both builders share this context and the same collection, which is returned as a
            // single-element list.
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                var c = new List<IBusinessInsightsCurrentMonthProfitabilityCollection>();
                var collection = new BusinessInsightsCurrentMonthProfitabilityCollection();
                c.Add(collection);

                CreateCurrentMonthProfitabilityActualGraph(collection, context, fromDate);

                CreateCurrentMonthProfitabilityBudgetGraph(collection, context, fromDate);
                return c;
            }
        }

        /// <summary>
        /// Credits add and debits subtract over income and cost-of-sales accounts in the window
        /// [startDate, endDate); for example, a 1000 credit and a 200 debit give 800.
        /// </summary>
        private decimal GetIncome(IEFPresentationContext context, DateTime startDate, DateTime endDate)
        {
            short[] accountTypes = { (short)AccountType.Income, (short)AccountType.CostOfSales };
            return
                context.GetTable<PJournalLine>().Where(
                    journalLine =>
                    journalLine.JournalTransaction.DateOccurred >= startDate &&
                    journalLine.JournalTransaction.DateOccurred < endDate &&
                    Enumerable.Contains(accountTypes, journalLine.Account.AcctType))
                .Sum(journalLine =>
                    journalLine.IsCredit
                        ? journalLine.Amount
                        : -journalLine.Amount);
        }

        private decimal GetExpenses(IEFPresentationContext context, DateTime startDate, DateTime endDate)
        {
            // Other income is counted on the expense side, so a credit to it lowers the total.
            short[] accountTypes = { (short)AccountType.Expense, (short)AccountType.OtherExpense, (short)AccountType.OtherIncome };
            // Debits add and credits subtract over the same half-open date window; a 300 expense
            // debit and a 50 other-income credit give 250.
            return
                context.GetTable<PJournalLine>().Where(
                    journalLine =>
                    journalLine.JournalTransaction.DateOccurred >= startDate &&
                    journalLine.JournalTransaction.DateOccurred < endDate &&
                    Enumerable.Contains(accountTypes, journalLine.Account.AcctType))
                .Sum(journalLine => journalLine.IsCredit ? -journalLine.Amount : journalLine.Amount);
        }

        /// <summary>
        /// Sums raw budget amounts for income and cost-of-sales accounts, with no debit or credit
        /// sign applied, and gives zero when no rows match.
        /// </summary>
        internal decimal GetIncomeBudget(IEFPresentationContext context, DateTime startDate, DateTime endDate)
        {
            // After AsEnumerable the date and account-type filter runs in memory over every budget
            // row, because a DateTime is built for each row. That constructor throws if a stored
            // month falls outside 1 to 12.
            decimal? income =
                context.GetTable<PAccountBudget>().Select(b => new { b.Year, b.Month, b.Amount, b.Account }).AsEnumerable().Where(
                    b =>
                    Convert.ToDateTime(new DateTime(b.Year, b.Month, 1)) >= startDate &&
                    Convert.ToDateTime(new DateTime(b.Year, b.Month, 1)) < endDate &&
                    (b.Account.AcctType == (short)AccountType.Income ||
                     b.Account.AcctType == (short)AccountType.CostOfSales))
                .Sum(s => (decimal?)s.Amount);

            return income.HasValue ? income.Value : decimal.Zero;
        }

        /// <summary>
        /// Mirrors GetIncomeBudget for expense, other-income and other-expense accounts; each
        /// budget month is tested by its first day against [startDate, endDate).
        /// </summary>
        internal decimal GetExpensesBudget(IEFPresentationContext context, DateTime startDate, DateTime endDate)
        {
            decimal? income =
                context.GetTable<PAccountBudget>().Select(b => new { b.Year, b.Month, b.Amount, b.Account }).AsEnumerable().Where(
                    b =>
                    Convert.ToDateTime(new DateTime(b.Year, b.Month, 1)) >= startDate &&
                    Convert.ToDateTime(new DateTime(b.Year, b.Month, 1)) < endDate &&
                    (b.Account.AcctType == (short)AccountType.Expense ||
                     b.Account.AcctType == (short)AccountType.OtherIncome ||
                     b.Account.AcctType == (short)AccountType.OtherExpense))
                .Sum(s => (decimal?)s.Amount);

            return income.HasValue ? income.Value : decimal.Zero;
        }

        /// <summary>
        /// Only the due-date aging method produces figures, namely the total owed and the overdue
        /// part; any other method returns an empty sequence.
        /// </summary>
        internal IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(PayablesAgingMethod payablesAgingMethod, string label_IOwe, string label_IOverdue, DateTime fromDate)
        {
            if (payablesAgingMethod == PayablesAgingMethod.DueDate)
                return new List<IBusinessInsightsAgedPayableSummary>()
                           {
                               new BusinessInsightsAgedPayableSummary
                                   {
                                       // The labels are supplied by the caller and copied
                                       // unchanged into the descriptions.
                                       Description = label_IOwe,
                                       Value = GetSuppliersOwedAmountTotal()
                                   },
                               new BusinessInsightsAgedPayableSummary
                                   {
                                       Description = label_IOverdue,
                                       Value =
                                           GetSuppliersOwed(fromDate).Where(s => s.OverdueDays >
                                                                                 0).Sum(s => s.Balance)
                                   }
                           };

            return Enumerable.Empty<IBusinessInsightsAgedPayableSummary>();
        }

        /// <summary>
        /// Mirrors GetAgedPayables for customers: it returns the amount owed to the business and
        /// the overdue part, or an empty sequence for methods other than due date.
        /// </summary>
        internal IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(ReceivablesAgingMethod recievablesAgingMethod, string label_Owe, string label_Overdue, DateTime fromDate)
        {
            if (recievablesAgingMethod == ReceivablesAgingMethod.DueDate)
                return new List<IBusinessInsightsAgedReceivableSummary>()
                           {
                               new BusinessInsightsAgedReceivableSummary
                                   {
                                       Description = label_Owe,
                                       Value = GetCustomerOwedAmountTotal()
                                   },
                               new BusinessInsightsAgedReceivableSummary
                                   {
                                       Description = label_Overdue,
                                       Value =
                                           GetCustomersOwing(fromDate).Where(s => s.OverdueDays >
                                                                                  0).Sum(s => s.Balance)
                                   }
                           };
            // An empty sequence of the concrete type still satisfies the interface return type
            // through covariance.
            return Enumerable.Empty<BusinessInsightsAgedReceivableSummary>();
        }
    }
}
