namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A currency as a pick list shows it.
    /// </summary>
    public interface ICurrencyLookup : ILookupKey
    {
        string Code { get; }

        string Description { get; }

        decimal ManualExchangeRate { get; }

        decimal RetrievedExchangeRate { get; }

        bool IsVisible { get; set; }

        byte[] ChangeCtr { get; }
    }
}
