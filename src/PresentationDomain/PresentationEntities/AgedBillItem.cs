using VALNEVIK.Huxley.API.Presentation.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An open purchase (bill) of a supplier, aged.
    /// </summary>
    public class AgedBillItem : AgedItem, IAgedBillItem
    {
    }
}
