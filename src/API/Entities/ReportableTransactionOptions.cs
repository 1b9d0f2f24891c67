namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Which transactions a reportable payments review covers, by their taxable payments reporting
    /// flag; 0 for all.
    /// </summary>
    public enum ReportableTransactionOptions
    {
        Taxable = 1,
        NonTaxable = 2
    }
}
