namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of an item as the sales reports by item show it.
    /// </summary>
    public interface IRptGISSale
    {
    }
}
