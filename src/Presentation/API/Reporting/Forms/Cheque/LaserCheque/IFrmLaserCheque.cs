namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A plain laser cheque.
    /// </summary>
    public interface IFrmLaserCheque : IFrmLaserChequeSummary
    {
    }
}
