namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// An entity of the stateful presentation context: the context hands it its services.
    /// </summary>
    public interface IEFPresentationEntity : IEntityServices
    {
    }
}
