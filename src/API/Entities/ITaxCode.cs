namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// A tax code of the company file.
    /// </summary>
    public interface ITaxCode
    {
        int Id { get; }

        string Code { get; }

        double Rate { get; }

        TaxCodeType CodeType { get; }

        /// <summary>True when its amounts go into the GST return.</summary>
        bool? IncludeInGstReturn { get; }
    }
}
