namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    /// <summary>
    /// An open purchase (bill) of a supplier, aged.
    /// </summary>
    public interface IAgedBillItem : IAgedItem
    {
    }
}
