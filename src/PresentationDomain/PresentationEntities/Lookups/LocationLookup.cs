/*
 * Carries one location row for pick lists as plain settable properties; it has the same members as
 * LocationDetailLookup but implements ILocationLookup, so the two are not interchangeable where an
 * interface type is required.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A location as a pick list shows it.
    /// </summary>
    public class LocationLookup : ILocationLookup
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
