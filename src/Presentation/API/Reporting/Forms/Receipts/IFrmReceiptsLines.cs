namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts
{
    /// <summary>
    /// A line of a printed receipt.
    /// </summary>
    public interface IFrmReceiptsLines
    {
    }
}
