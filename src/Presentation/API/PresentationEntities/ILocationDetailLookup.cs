namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A location with the flags that its detail view shows.
    /// </summary>
    public interface ILocationDetailLookup : ILookupKey
    {
        string Identifier { get; }

        string Name { get; }

        bool IsVisible { get; }

        bool CanSell { get; }

        bool IsPrimary { get; }

        byte[] ChangeCtr { get; }
    }
}
