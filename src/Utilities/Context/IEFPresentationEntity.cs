namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// An entity of the stateful presentation context.
    /// </summary>
    public interface IEFPresentationEntity
    {
    }
}
