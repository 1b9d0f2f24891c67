namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A printed laser cheque split across the accounts it was paid from.
    /// </summary>
    public interface IFrmLaserChequeRegular
    {
    }
}
