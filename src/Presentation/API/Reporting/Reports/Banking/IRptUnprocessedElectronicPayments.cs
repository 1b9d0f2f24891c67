namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// An electronic payment not yet processed into a bank file.
    /// </summary>
    public interface IRptUnprocessedElectronicPayments
    {
    }
}
