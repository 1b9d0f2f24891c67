namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A job as a pick list shows it.
    /// </summary>
    public interface IJobLookup : ILookupKey
    {
        string Identifier { get; }

        bool IsHeader { get; }

        bool IsVisible { get; }

        string Name { get; }

        byte[] ChangeCtr { get; }
    }
}
