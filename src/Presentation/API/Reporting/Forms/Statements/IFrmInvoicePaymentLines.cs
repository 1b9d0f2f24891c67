namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements
{
    /// <summary>
    /// A payment of an invoice on a printed customer statement.
    /// </summary>
    public interface IFrmInvoicePaymentLines
    {
        decimal Amount { get; }
    }
}
