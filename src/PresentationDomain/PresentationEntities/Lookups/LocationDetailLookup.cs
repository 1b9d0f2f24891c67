using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A location with the flags that its detail view shows.
    /// </summary>
    public class LocationDetailLookup : ILocationDetailLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public bool IsVisible { get; set; }

        public bool CanSell { get; set; }

        public bool IsPrimary { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
