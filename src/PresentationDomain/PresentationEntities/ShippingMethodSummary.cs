/*
 * Holds a shipping method's id and description as plain settable properties behind its
 * presentation interface.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A shipping method.
    /// </summary>
    public class ShippingMethodSummary : IShippingMethodSummary
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
