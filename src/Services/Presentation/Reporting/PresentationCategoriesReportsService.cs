namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using System;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.API.Configuration;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using VALNEVIK.Huxley.ServiceModel;  

    /// <summary>
    /// Presentation Categories Reports Service 
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationCategoriesReportsService), ProductCode.Compliance, ComplianceRegion.Australia)]
    [EndpointContract(typeof(IPresentationCategoriesReportsService))]
    public class PresentationCategoriesReportsService : IPresentationCategoriesReportsService
    {
        /// <summary>
        /// this .ctor
        /// </summary>
        /// <param name="companyFile">Company file object</param>
        public PresentationCategoriesReportsService(ICompanyFile companyFile)
        {
            // The company file is stored as passed, with no null check. Every report method builds
            // its repository from it, so a null here only fails when a report is requested.
            this.CompanyFile = companyFile;
        }

        /// <summary>
        /// This follows the company file on each read rather than holding its own copy, so it
        /// always reflects the current company file's application.
        /// </summary>
        public IApplication Application
        {
            get
            {
                return this.CompanyFile.Application;
            }
        }

        /// <summary>
        /// Gets the Company file
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Get Category summary list
        /// </summary>
        /// <returns>enumerable entity of IRptCategorySummary</returns>
        public IEnumerable<IRptCategorySummary> GetCategoryList()
        {
            // A new repository is built on every call, so no state or cache is shared between
            // calls or between report types.
            PresentationCategoriesReportsRepository repository = new PresentationCategoriesReportsRepository(this.CompanyFile);
            return repository.GetCategoryList();
        }


        /// <summary>
        /// Get Category Transactions for categories between two dates
        /// </summary>
        /// <returns>enumerable entity of IRptCategoryTransactions</returns>
        public IEnumerable<IRptCategoryTransactions> GetCategoryTransactions(DateTime fromDate, DateTime toDate, Period13Options period13Option,  int? sourceJournalType, bool isConsolidated, IEnumerable<int> category)
        {
            // All arguments pass through unchanged. Date range, 13th period and journal type
            // filtering, consolidation and the category list are handled entirely by the
            // repository.
            PresentationCategoriesReportsRepository repository = new PresentationCategoriesReportsRepository(this.CompanyFile);
            return repository.GetCategoryTransactions(fromDate, toDate, period13Option, sourceJournalType, isConsolidated, category);
        }

        /// <summary>
        /// Gets the categories profit and loss for the date range. The financial year filter type
        /// and 13th period option are passed to the repository unchanged.
        /// </summary>
        public IEnumerable<IRptCategoriesProfitAndLoss> GetCategoriesProfitAndLoss(DateTime fromDate, DateTime toDate, int financialYearFilterType, IEnumerable<int> categoriesList, bool isConsolidated, Period13Options option)
        {
            PresentationCategoriesReportsRepository repository = new PresentationCategoriesReportsRepository(this.CompanyFile);
            return repository.GetCategoriesProfitAndLoss(fromDate, toDate, financialYearFilterType, categoriesList, isConsolidated, option);
        }

        /// <summary>
        /// Gets the categories balance sheet based on the supplied criteria.
        /// </summary>
        /// <param name="asOfDate">as at date for balance sheet</param>
        /// <param name="financialYearFilterType">The financial year filter type</param>
        /// <param name="categoriesList">The categories filter list</param>
        /// <param name="isConsolidated">Is this a consolidated business</param>
        /// <param name="option">Period13Option</param>
        /// <returns>an enumerable collection of IRptCategoriesBalanceSheet objects</returns>
        public IEnumerable<IRptCategoriesBalanceSheet> GetCategoriesBalanceSheet(DateTime asOfDate, int financialYearFilterType, IEnumerable<int> categoriesList, bool isConsolidated, Period13Options option)
        {
            // Only an as-of date is taken, because a balance sheet is a point in time. The
            // remaining filters pass straight to the repository.
            PresentationCategoriesReportsRepository repository = new PresentationCategoriesReportsRepository(this.CompanyFile);
            return repository.GetCategoriesBalanceSheet(asOfDate, financialYearFilterType, categoriesList, isConsolidated, option);
        }

        /// <summary>
        /// Gets the categories report activity detail.
        /// </summary>
        /// <param name="fromDate">The from date.</param>
        /// <param name="toDate">The to date.</param>
        /// <param name="period13Option">The 13 period option e.g. All, This year, Next year</param>
        /// <param name="CardsFilter">The cards filter.</param>
        /// <returns>an enumerable collection of IRptCategoriesActivityDetail objects</returns>
        public IEnumerable<IRptCategoriesActivityDetail> GetCategoriesActivityDetail(DateTime fromDate, DateTime toDate, Period13Options period13Option, IEnumerable<int> CardsFilter)
        {
            // The cards filter is forwarded as given, so any null or empty handling belongs to the
            // repository.
            PresentationCategoriesReportsRepository repository = new PresentationCategoriesReportsRepository(this.CompanyFile);
            return repository.GetCategoriesActivityDetail(fromDate, toDate, period13Option, CardsFilter);
        }

        /// <summary>
        /// Gets the categories general ledger summary.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="option">The 13 period option e.g. All, This year, Next year</param>
        /// <param name="transactionMode">The transaction mode.</param>
        /// <param name="jobsFilter">The jobs filter.</param>
        /// <param name="accountsFilter">The accounts filter.</param>
        /// <param name="cardsFilter">The cards filter.</param>
        /// <param name="sourceJournal">The source journal.</param>
        /// <param name="amountFilterFrom">The amount filter from.</param>
        /// <param name="amountFilterTo">The amount filter to.</param>
        /// <param name="idFilterFrom">The id filter from.</param>
        /// <param name="idFilterTo">The id filter to.</param>
        /// <param name="memoPayee">The memo payee.</param>
        /// <param name="sessionDateFrom">from session date.</param>
        /// <param name="sessionDateTo">to session date.</param>
        /// <param name="categoriesFilter">The categories filter.</param>
        /// <returns>an enumerable collection of IRptCategoriesGeneralLedgerSummary objects</returns>
        public IEnumerable<IRptCategoriesGeneralLedgerSummary> GetCategoriesGeneralLedgerSummary(
            DateTime fromDate, 
            DateTime toDate, 
            Period13Options option, 
            int? transactionMode, 
            IEnumerable<int> jobsFilter, 
            IEnumerable<int> accountsFilter, 
            IEnumerable<int> cardsFilter, 
            int? sourceJournal,
            decimal? amountFilterFrom,
            decimal? amountFilterTo, 
            string idFilterFrom, 
            string idFilterTo,
            string memoPayee,
            DateTime? sessionDateFrom,
            DateTime? sessionDateTo,
            IEnumerable<int> categoriesFilter)
        {
            // Every nullable filter, whether amount range, identifier range, session date range,
            // transaction mode or source journal, is forwarded unchanged in the same order. Any
            // change to the parameter order must be matched in the repository signature, because
            // several parameters share types and would otherwise be swapped without a compile
            // error.
            PresentationCategoriesReportsRepository repository = new PresentationCategoriesReportsRepository(this.CompanyFile);
            return repository.GetCategoriesGeneralLedgerSummary(fromDate, toDate, option, transactionMode, jobsFilter, accountsFilter, cardsFilter, sourceJournal, amountFilterFrom, amountFilterTo, idFilterFrom, idFilterTo, memoPayee, sessionDateFrom, sessionDateTo, categoriesFilter);
        }
    }
}
