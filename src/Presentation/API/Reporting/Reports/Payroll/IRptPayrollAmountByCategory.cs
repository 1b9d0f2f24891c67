namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The total of one payroll category in a group of the payroll tax report.
    /// </summary>
    public interface IRptPayrollAmountByCategory
    {
        int Id { get; }

        IRptPayrollCategory PayrollCategory { get; }

        decimal? Amount { get; }

        PayrollAmountByCategoryReportCategoryType ReportCategoryType { get; }
    }
}
