namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A location as a list shows it.
    /// </summary>
    public interface ILocationSummary
    {
        /// <summary>The record key.</summary>
        int Id { get; }

        /// <summary>The identifier that the user sees.</summary>
        string LocationId { get; }

        string LocationName { get; }

        /// <summary>False for a hidden location.</summary>
        bool IsActive { get; }
    }
}
