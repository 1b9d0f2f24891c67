namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice
{
    /// <summary>
    /// A line of a remittance advice: an invoice or account that the payment settles.
    /// </summary>
    public interface IFrmRemittanceAdviceLine
    {
    }
}
