namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A value of a custom list.
    /// </summary>
    public interface ICustomListValueLookup : ILookupKey
    {
        int CustomListID { get; }

        string Value { get; }

        /// <summary>The index of its list.</summary>
        int ListIndex { get; }

        /// <summary>The type of its list.</summary>
        int ListType { get; }

        byte[] ChangeCtr { get; }
    }
}
