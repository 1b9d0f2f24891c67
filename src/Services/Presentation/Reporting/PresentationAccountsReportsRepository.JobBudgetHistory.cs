/*
 * Turns a sequence of JobRegisterHistory rows into one decimal for an account type, picking the
 * income, expense or cost column by that type. The three static helpers differ only in how rows
 * are chosen: an inclusive range of years, a single year, or one month of one year. Revenue and
 * Income share the income columns, Expense and NOA share the expense columns, and CostofSales uses
 * the cost columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// PresentationAccountsReportsRepository repository.
    /// </summary>
    public partial class PresentationAccountsReportsRepository
    {        
        /// <summary>
        /// Gets certain job budget history year spanned 13 period.
        /// </summary>
        /// <param name="betweenYearOf">The between year of.</param>
        /// <param name="toYearOf">To year of.</param>
        /// <param name="acctType">Type of the acct.</param>
        /// <param name="query">The query.</param>
        /// <returns>Decimal.</returns>
        static private decimal GetCertainJobBudgetHistoryYearSpanned13Period(int betweenYearOf, int toYearOf, Int16 acctType, IEnumerable<JobRegisterHistory> query)
		{
			switch (acctType)
			{
				case (int)AccountTypeCode.Revenue:
				case (int)AccountTypeCode.Income:
					// Both bounds are inclusive, so betweenYearOf 2 and toYearOf 4 adds the
					// 13-period income of years 2, 3 and 4; when no row matches, the sum is zero.
					return query.Where(jr => jr.Year >= betweenYearOf && jr.Year <= toYearOf).Sum(jr => jr.Income13Period);
				case (int)AccountTypeCode.Expense:
				case (int)AccountTypeCode.NOA:
					return query.Where(jr => jr.Year >= betweenYearOf && jr.Year <= toYearOf).Sum(jr => jr.Expense13Period);
				case (int)AccountTypeCode.CostofSales:
					return query.Where(jr => jr.Year >= betweenYearOf && jr.Year <= toYearOf).Sum(jr => jr.Cost13Period);
				default:
					return query.Sum(jr => jr.Cost13Period);
			}
        }

        /// <summary>
        /// Uses the same column choice as the year-span helper, but sums only rows whose Year
        /// equals year; with no such rows the result is zero.
        /// </summary>
        static private decimal GetCertainJobBudgetHistory13Period(int year, Int16 acctType, IEnumerable<JobRegisterHistory> query)
        {
            switch (acctType)
            {
                case (int)AccountTypeCode.Revenue:
                case (int)AccountTypeCode.Income:
                    return query.Where(jr => jr.Year == year).Sum(jr => jr.Income13Period);
                case (int)AccountTypeCode.Expense:
                case (int)AccountTypeCode.NOA:
                    return query.Where(jr => jr.Year == year).Sum(jr => jr.Expense13Period);
                case (int)AccountTypeCode.CostofSales:
                    return query.Where(jr => jr.Year == year).Sum(jr => jr.Cost13Period);
                default:
                    return query.Sum(jr => jr.Cost13Period);
            }
        }

        /// <summary>
        /// Reads one month's plain Income, Expense or Cost value instead of the 13-period columns
        /// used above.
        /// </summary>
        static private decimal GetCertainJobBudgetHistoryPeriod(int month, int year, Int16 acctType, IEnumerable<JobRegisterHistory> query)
        {
            switch (acctType)
            {
                case (int)AccountTypeCode.Revenue:
                case (int)AccountTypeCode.Income:
                    // Takes the first matching row's value rather than a total, so rows that
                    // repeat a month and year are not added together; when nothing matches,
                    // FirstOrDefault gives zero.
                    return query.Where(jr => jr.Month == month && jr.Year == year).Select(jr => jr.Income).FirstOrDefault();
                case (int)AccountTypeCode.Expense:
                case (int)AccountTypeCode.NOA:
                    return query.Where(jr => jr.Month == month && jr.Year == year).Select(jr => jr.Expense).FirstOrDefault();
                case (int)AccountTypeCode.CostofSales:
                    return query.Where(jr => jr.Month == month && jr.Year == year).Select(jr => jr.Cost).FirstOrDefault();
                default:
                    return query.Select(jr => jr.Cost).FirstOrDefault();
            }
        }
    }
}
