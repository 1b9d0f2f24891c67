namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements
{
    /// <summary>
    /// A printed customer statement.
    /// </summary>
    public interface IFrmStatementInvoiceSummary
    {
    }
}
