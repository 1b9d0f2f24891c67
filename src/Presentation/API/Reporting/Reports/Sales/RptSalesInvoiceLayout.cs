namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The layout of a sale as the user interface stores it.
    /// </summary>
    public enum RptSalesInvoiceLayout
    {
        Service = 1,
        Item = 2,
        Professional = 3,
        Time = 4,
        Miscellaneous = 5,
        Recurring = 6,
        BuilderProgress = 7
    }
}
