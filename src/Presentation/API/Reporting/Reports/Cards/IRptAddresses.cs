namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// An address of a card as a report shows it.
    /// </summary>
    public interface IRptAddresses
    {
    }
}
