namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A tax code as a pick list shows it.
    /// </summary>
    public interface ITaxCodeLookup : ILookupKey
    {
        string Code { get; }

        string Description { get; }

        /// <summary>The rate in percent.</summary>
        double Rate { get; }

        /// <summary>The tax code type as stored.</summary>
        short TaxCodeTypeSqlValue { get; }

        byte[] ChangeCtr { get; }
    }
}
