namespace VALNEVIK.Huxley.Presentation.API.Entities
{
    /// <summary>
    /// What one payroll category posted to one account.
    /// </summary>
    public interface IPayrollCategoryReportActivity
    {
        int AccountId { get; }

        decimal Amount { get; }
    }
}
