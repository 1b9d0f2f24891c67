namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice
{
    /// <summary>
    /// A printed remittance advice: a supplier payment with the bills it paid.
    /// </summary>
    public interface IFrmRemittanceAdviceSummary
    {
    }
}
