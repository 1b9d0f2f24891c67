namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice
{
    /// <summary>
    /// A remittance advice: the payment, its payee and the company that made it.
    /// </summary>
    public interface IFrmRemittanceAdviceSummary
    {
    }
}
