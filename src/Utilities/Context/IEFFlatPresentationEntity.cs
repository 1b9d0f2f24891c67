namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// An entity of the flat presentation context.
    /// </summary>
    public interface IEFFlatPresentationEntity : IEntityServices
    {
    }
}
