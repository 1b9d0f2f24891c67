namespace VALNEVIK.Huxley.API.Reporting.Enums.SalesTax
{
    /// <summary>
    /// How a tax code's tax stands to the amount it is on (the code's collected and paid
    /// behaviour): inside it, or added on top of it.
    /// </summary>
    public enum LineTaxCalcType
    {
        TaxInclusive = 0,
        TaxExclusive = 1
    }
}
