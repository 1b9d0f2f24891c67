namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of an activity with its line as the activity sales detail report shows it.
    /// </summary>
    public interface IRptActivitySaleDetail
    {
    }
}
