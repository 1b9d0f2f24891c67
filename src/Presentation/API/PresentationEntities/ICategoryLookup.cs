namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A category as a pick list shows it.
    /// </summary>
    public interface ICategoryLookup : ILookupKey
    {
        /// <summary>The category number.</summary>
        string Identifier { get; }

        bool IsActive { get; }

        string Name { get; }

        byte[] ChangeCtr { get; }
    }
}
