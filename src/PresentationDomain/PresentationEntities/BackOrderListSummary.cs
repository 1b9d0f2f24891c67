using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The back orders of the company file.
    /// </summary>
    public class BackOrderListSummary : IBackOrderListSummary
    {
    }
}
