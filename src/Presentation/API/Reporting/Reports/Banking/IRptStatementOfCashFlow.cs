namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A line of the statement of cash flow: an account and its change over the period.
    /// </summary>
    public interface IRptStatementOfCashFlow
    {
    }
}
