namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A transaction that a range of transaction numbers can select.
    /// </summary>
    public interface IEventIdentifierSearchable
    {
        /// <summary>The number the user gave the transaction (a cheque or invoice number).</summary>
        string EventIdentifier { get; }
    }
}
