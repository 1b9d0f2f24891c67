namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts
{
    /// <summary>
    /// A printed receipt.
    /// </summary>
    public interface IFrmReceiptsSummary
    {
    }
}
