using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A location as a list shows it.
    /// </summary>
    public class LocationSummary : ILocationSummary
    {
        public int Id { get; set; }

        public string LocationId { get; set; }

        public string LocationName { get; set; }

        public bool IsActive { get; set; }
    }
}
