namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A superannuation fund as a pick list shows it.
    /// </summary>
    public interface ISuperannuationFundLookup : ILookupKey
    {
        string Description { get; }

        byte[] ChangeCtr { get; }
    }
}
