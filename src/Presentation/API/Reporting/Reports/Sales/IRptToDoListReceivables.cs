namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// An overdue sale as the to-do list shows it.
    /// </summary>
    public interface IRptToDoListReceivables
    {
    }
}
