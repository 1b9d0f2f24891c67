namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item
{
    /// <summary>
    /// The tax information of a printed item invoice.
    /// </summary>
    public interface IFrmTaxInformation
    {
    }
}
