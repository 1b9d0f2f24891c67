namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A printed pay cheque of an employee.
    /// </summary>
    public interface IFrmLaserChequePayCheque
    {
    }
}
