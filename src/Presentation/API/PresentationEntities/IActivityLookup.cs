using VALNEVIK.Huxley.API.Entities.TimeBilling;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An activity as a pick list shows it.
    /// </summary>
    public interface IActivityLookup : ILookupKey
    {
        string Identifier { get; }

        bool IsActive { get; }

        string Name { get; }

        bool Chargeable { get; }

        /// <summary>The unit that the activity is charged in.</summary>
        ActivityUnit IsHourly { get; }

        byte[] ChangeCtr { get; }
    }
}
