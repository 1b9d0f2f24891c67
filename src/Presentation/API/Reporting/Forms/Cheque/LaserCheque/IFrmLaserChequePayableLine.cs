namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A purchase line of a payable laser cheque.
    /// </summary>
    public interface IFrmLaserChequePayableLine
    {
    }
}
