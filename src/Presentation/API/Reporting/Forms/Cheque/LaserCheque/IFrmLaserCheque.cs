namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A printed laser cheque for a supplier or cash payment.
    /// </summary>
    public interface IFrmLaserCheque
    {
    }
}
