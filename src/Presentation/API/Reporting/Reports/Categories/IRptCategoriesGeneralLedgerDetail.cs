namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories
{
    /// <summary>
    /// A row of the category general ledger detail report.
    /// </summary>
    public interface IRptCategoriesGeneralLedgerDetail
    {
    }
}
