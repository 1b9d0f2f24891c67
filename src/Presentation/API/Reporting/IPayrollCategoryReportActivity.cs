namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// The total of a payroll category's lines posted to one account.
    /// </summary>
    public interface IPayrollCategoryReportActivity
    {
        int AccountId { get; }

        decimal Amount { get; }
    }
}
