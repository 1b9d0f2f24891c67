namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// A card of the company file.
    /// </summary>
    public interface ICard
    {

        CardType Type { get; }

        string Identifier { get; }

        bool IsIndividual { get; }

        string Name { get; }

        string Name2 { get; }

        string CompanyName { get; }
    }
}
