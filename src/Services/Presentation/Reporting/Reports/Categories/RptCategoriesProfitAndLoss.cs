/*
 * Pairs an account summary and a category summary with the selected-period and year-to-date
 * amounts for one profit and loss row. Both amounts are non-nullable and read as 0 when unset.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using System;

    [Serializable]
    public class RptCategoriesProfitAndLoss : IRptCategoriesProfitAndLoss
    {
        public int Id { get; set; }

        public decimal SelectedPeriod { get; set; }

        public decimal YearToDate { get; set; }

        public IRptAccountSummary Account { get; set; }

        public IRptCategorySummary Category { get; set; }
    }
}
