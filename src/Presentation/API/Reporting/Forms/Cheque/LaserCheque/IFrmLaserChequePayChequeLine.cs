namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A payroll category line of a pay cheque.
    /// </summary>
    public interface IFrmLaserChequePayChequeLine
    {
    }
}
