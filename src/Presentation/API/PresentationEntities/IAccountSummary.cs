namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An account of the chart of accounts as a list shows it.
    /// </summary>
    public interface IAccountSummary
    {
    }
}
