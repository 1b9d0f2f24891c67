namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A location as a pick list shows it.
    /// </summary>
    public interface ILocationLookup : ILookupKey
    {
        string Identifier { get; }

        string Name { get; }

        bool IsVisible { get; }

        bool CanSell { get; }

        bool IsPrimary { get; }

        byte[] ChangeCtr { get; }
    }
}
