namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A taxed line of a business event, with the tax of one tax code on it.
    /// </summary>
    public interface IRptBusinessEventTaxDetails
    {
    }
}
