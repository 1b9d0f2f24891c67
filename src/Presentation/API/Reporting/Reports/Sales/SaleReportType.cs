namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The layout kind of a sale as sales reports show it.
    /// </summary>
    public enum SaleReportType
    {
        None,
        ItemInvoice,
        ServiceInvoice,
        ProfessionalInvoice,
        TimeInvoice,
        RecurringInvoice,
        BuilderProgressInvoice,
        Historical
    }
}
