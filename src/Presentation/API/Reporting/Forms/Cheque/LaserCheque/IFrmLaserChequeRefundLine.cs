namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A sale line of a refund laser cheque.
    /// </summary>
    public interface IFrmLaserChequeRefundLine
    {
    }
}
