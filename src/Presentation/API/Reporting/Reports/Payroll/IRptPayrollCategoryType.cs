namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A payroll category type and its description.
    /// </summary>
    public interface IRptPayrollCategoryType
    {
        int CategoryTypeId { get; }

        string CategoryTypeDescription { get; }
    }
}
