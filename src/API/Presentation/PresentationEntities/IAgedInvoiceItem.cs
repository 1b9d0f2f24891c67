namespace VALNEVIK.Huxley.API.Presentation.PresentationEntities
{
    /// <summary>
    /// An open sale (invoice) of a customer, aged.
    /// </summary>
    public interface IAgedInvoiceItem : IAgedItem
    {
    }
}
