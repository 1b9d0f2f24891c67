using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// The pays of a period, totalled by payroll category and account for the wages, deduction,
    /// superannuation and tax categories.
    /// </summary>
    public interface IPayrollCategoriesReport
    {
        IEnumerable<IPayrollCategoryReportActivity> GetSalaryWageActivity(int salaryWagePayrollCategoryId);

        IEnumerable<IPayrollCategoryReportActivity> GetDeductionActivity(int deductionPayrollCategoryId);

        IEnumerable<IPayrollCategoryReportActivity> GetSuperannuationActivity(int superannuationPayrollCategoryId);

        IEnumerable<IPayrollCategoryReportActivity> GetTaxActivity(int taxPayrollCategoryId);

        /// <summary>True when any pay line of the period was totalled.</summary>
        bool HasActivity();
    }
}
