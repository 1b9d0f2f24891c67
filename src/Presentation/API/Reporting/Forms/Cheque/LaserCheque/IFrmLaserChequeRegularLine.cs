namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// An account line of a regular laser cheque.
    /// </summary>
    public interface IFrmLaserChequeRegularLine
    {
    }
}
