/*
 * Declares the category reports. Most take a date range or an as-of date, a Period13Options value
 * and a collection of category keys. The profit and loss read and the balance sheet read both take
 * financialYearFilterType, a category list, isConsolidated and a Period13Options value. The two
 * differ only in taking a range or one date.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the category reports of a company file.
    /// </summary>
    public interface IPresentationCategoriesReportsService : IService
    {
        IEnumerable<IRptCategorySummary> GetCategoryList();

        IEnumerable<IRptCategoryTransactions> GetCategoryTransactions(DateTime fromDate, DateTime toDate, Period13Options period13Option, int? sourceJournalType, bool isConsolidated, IEnumerable<int> category);

        IEnumerable<IRptCategoriesProfitAndLoss> GetCategoriesProfitAndLoss(DateTime fromDate, DateTime toDate, int financialYearFilterType, IEnumerable<int> categoriesList, bool isConsolidated, Period13Options option);

        /// <summary>
        /// Takes one asOfDate where GetCategoriesProfitAndLoss takes a from-to range; the other
        /// arguments follow in the same order.
        /// </summary>
        IEnumerable<IRptCategoriesBalanceSheet> GetCategoriesBalanceSheet(DateTime asOfDate, int financialYearFilterType, IEnumerable<int> categoriesList, bool isConsolidated, Period13Options option);

        /// <summary>
        /// The filter here is a collection of card keys, named CardsFilter, not category keys.
        /// </summary>
        IEnumerable<IRptCategoriesActivityDetail> GetCategoriesActivityDetail(DateTime fromDate, DateTime toDate, Period13Options period13Option, IEnumerable<int> CardsFilter);

        /// <summary>
        /// Bounds come as from-to pairs for amounts, identifiers and session dates.
        /// transactionMode, sourceJournal, the amount bounds and the session dates are nullable, so
        /// each can be left unset.
        /// </summary>
        IEnumerable<IRptCategoriesGeneralLedgerSummary> GetCategoriesGeneralLedgerSummary(DateTime fromDate, DateTime toDate, Period13Options option, int? transactionMode, IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter, IEnumerable<int> cardsFilter, int? sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo, string idFilterFrom, string idFilterTo, string memoPayee, DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter);
    }
}
