using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A payroll category as the payroll reports show it.
    /// </summary>
    public interface IRptPayrollCategory
    {
        int CategoryTypeId { get; }

        int? CalculationBasis { get; }

        Guid? UID { get; }

        string CategoryTypeDescription { get; }

        string CategoryDescription { get; }

        int DisplayIndex { get; }

        int? WageTypeId { get; }

        int Id { get; }
    }
}
