namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// What every printed laser cheque has.
    /// </summary>
    public interface IFrmLaserChequeSummary
    {
    }
}
