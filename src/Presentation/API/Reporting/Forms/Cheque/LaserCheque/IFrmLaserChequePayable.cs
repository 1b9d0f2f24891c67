namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A printed laser cheque for a supplier payment, with the purchases it paid.
    /// </summary>
    public interface IFrmLaserChequePayable
    {
    }
}
