namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A payment of an electronic payment batch, as the electronic payments report prints it.
    /// </summary>
    public interface IRptElectronicPayments
    {
    }
}
