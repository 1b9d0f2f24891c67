namespace VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport
{
    /// <summary>
    /// The kind of a tax transaction component (its Type column) that the GST report treats apart.
    /// </summary>
    internal enum TaxType
    {
        /// <summary>Tax withheld, which reduces what is collected or paid.</summary>
        W = 5,
    }
}
