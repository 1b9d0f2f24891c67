namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// An invoice or an order with payments as the invoice transactions report shows it.
    /// </summary>
    public interface IRptSalesInvoiceTransactions
    {
        string InvoiceNo { get; }
    }
}
