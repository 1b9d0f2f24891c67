namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A payroll category line of a pay cheque.
    /// </summary>
    public interface IFrmLaserChequePayChequeLine
    {
        /// <summary>The Type of the line's payroll category.</summary>
        int Type { get; }

        decimal? Amount { get; }
    }
}
