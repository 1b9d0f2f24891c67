namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// An open purchase bill as the to-do list shows it.
    /// </summary>
    public interface IRptToDoListPayables
    {
    }
}
