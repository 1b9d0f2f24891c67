using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An open sale (invoice) of a customer, aged.
    /// </summary>
    public class AgedInvoiceItem : AgedItem, IAgedInvoiceItem
    {
    }
}
