namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A transaction on the ledger of a customer.
    /// </summary>
    public interface IRptCustomerLedger
    {
    }
}
