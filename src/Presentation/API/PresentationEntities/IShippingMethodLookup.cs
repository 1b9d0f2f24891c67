namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A shipping method as a pick list shows it.
    /// </summary>
    public interface IShippingMethodLookup : ILookupKey
    {
        string Description { get; }

        byte[] ChangeCtr { get; }
    }
}
