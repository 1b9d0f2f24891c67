namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A reimbursable expense of a job that a customer is to be billed for.
    /// </summary>
    public interface IRptCustomerReimbursableExpenses
    {
    }
}
