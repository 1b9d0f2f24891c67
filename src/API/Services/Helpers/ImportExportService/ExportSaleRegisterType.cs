namespace VALNEVIK.Huxley.API.Services.Helpers.ImportExportService
{
    /// <summary>
    /// Which sales the sale export reads: open, closed or credit invoices, every invoice, the
    /// orders, the quotes, or all of them.
    /// </summary>
    public enum ExportSaleRegisterType
    {
        AllSales = 0,

        Open = 1,

        Closed = 2,

        Credit = 3,

        AllInvoices = 4,

        Orders = 5,

        Quotes = 6
    }
}
