namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A row that a range of transaction identifiers (invoice, cheque or ID numbers) can select.
    /// </summary>
    public interface IEventIdentifierSearchable
    {
        string EventIdentifier { get; }
    }
}
