namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// Which sales or purchases a report takes by their status.
    /// </summary>
    public enum SalePurchaseReportStatus
    {
        ShowAll = 0,
        Open = 1,
        Closed = 2,

        /// <summary>Every status (as ShowAll).</summary>
        All = ShowAll,

        /// <summary>The invoices (sales and purchases), open or closed.</summary>
        Invoices = 3,

        /// <summary>The orders.</summary>
        Orders = 4,

        /// <summary>The quotes.</summary>
        Quotes = 5,

        /// <summary>The invoices that have a back order.</summary>
        BackOrder = 6
    }
}
