/*
 * Holds one payroll category with its nullable amount and the report category type it is grouped
 * under.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptPayrollAmountByCategory : IRptPayrollAmountByCategory
    {
        public int Id { get; set; }

        public IRptPayrollCategory PayrollCategory { get; set; }

        public decimal? Amount { get; set; }

        public PayrollAmountByCategoryReportCategoryType ReportCategoryType { get; set; }
    }
}
