namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The payments to a supplier over a period.
    /// </summary>
    public interface IRptSupplierPayments
    {
    }
}
