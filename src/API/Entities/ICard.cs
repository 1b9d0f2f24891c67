namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// A card of the company file.
    /// </summary>
    public interface ICard
    {
    }
}
