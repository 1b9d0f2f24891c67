namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A line of a pay cheque: a payroll category with its amount this pay and year to date.
    /// </summary>
    public interface IFrmLaserChequePayChequeLine
    {
        int? PayrollCategoryId { get; }

        decimal? Amount { get; }

        decimal? DeductionAmount { get; }

        decimal? Hours { get; }

        string PayrollCategory { get; }

        decimal? Rate { get; }

        int Type { get; }

        decimal? WagesAmount { get; }

        decimal? YTDAmount { get; }

        int Id { get; }

        bool ShowOnPayAdvice { get; }
    }
}
