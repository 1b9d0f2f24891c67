namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A printed laser cheque for a refund, with the sales it refunded.
    /// </summary>
    public interface IFrmLaserChequeRefund
    {
    }
}
