namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A price level as a pick list shows it.
    /// </summary>
    public interface IPriceLevelLookup : ILookupKey
    {
        string Name { get; }

        /// <summary>The level index.</summary>
        int Index { get; }

        bool IsSystem { get; }

        byte[] ChangeCtr { get; }
    }
}
