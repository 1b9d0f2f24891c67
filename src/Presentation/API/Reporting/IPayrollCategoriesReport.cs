using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// The amounts that each payroll category posted to each account over a date range.
    /// </summary>
    public interface IPayrollCategoriesReport
    {
        IEnumerable<IPayrollCategoryReportActivity> GetSalaryWageActivity(int salaryWagePayrollCategoryId);

        IEnumerable<IPayrollCategoryReportActivity> GetDeductionActivity(int deductionPayrollCategoryId);

        IEnumerable<IPayrollCategoryReportActivity> GetSuperannuationActivity(int superannuationPayrollCategoryId);

        IEnumerable<IPayrollCategoryReportActivity> GetTaxActivity(int taxPayrollCategoryId);

        /// <summary>True when any category posted anything in the range.</summary>
        bool HasActivity();
    }
}
