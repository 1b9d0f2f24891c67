namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// An open order as the to-do list shows it.
    /// </summary>
    public interface IRptToDoListOrders
    {
    }
}
