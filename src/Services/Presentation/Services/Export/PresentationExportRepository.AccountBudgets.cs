/*
 * Exports account budgets. One ordered query reads each budget month joined to its account, and
 * each month's fiscal period is then worked out in memory from the company's last fiscal month and
 * current fiscal year.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// One row per account budget month, in account identifier, year and month order, with the
        /// fiscal period number (1 for the first month of the fiscal year) that the month falls in.
        /// Identifiers are as stored.
        /// </summary>
        public IEnumerable<IAccountBudgetDetails> GetAccountBudgets()
        {
            // Read once before the loop. Together with the current fiscal year, it decides how
            // calendar months map to periods.
            var lastFiscalMonth = CompanyFile.AccountingProperties.LastFiscalMonth;
            using (var dataContext = CreateEFDataContext())
            {
                IQueryable<PAccountBudget> budgets = dataContext.GetTable<PAccountBudget>();
                // Header accounts are marked H and detail accounts D. The query runs in full at
                // ToList, before any period is set.
                var details = budgets
                    .OrderBy(b => b.Account.Identifier)
                    .ThenBy(b => b.Year)
                    .ThenBy(b => b.Month)
                    .Select(b => new AccountBudgetDetails
                    {
                        AccountNumber = b.Account.Identifier,
                        AccountName = b.Account.AccountName,
                        IsHeader = b.Account.IsHeader ? "H" : "D",
                        Year = b.Year,
                        Month = b.Month,
                        Amount = b.Amount
                    })
                    .ToList();
                foreach (var detail in details)
                {
                    // Each budget month is passed as its first day. The year result is discarded,
                    // and only the period is kept.
                    DateUtility.GetFinancialYearAndPeriod(new System.DateTime(detail.Year, detail.Month, 1), false, lastFiscalMonth,
                        CompanyFile.AccountingProperties.CurrentFiscalYear, out _, out var period);
                    detail.PeriodNumber = period;
                }

                // Returns a new list typed as the interface. The rows were already fully read, so
                // nothing depends on the disposed context.
                return details.Cast<IAccountBudgetDetails>().ToList();
            }
        }
    }
}
