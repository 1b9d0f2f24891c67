namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// An activity slip not yet processed (billed or paid), as the time billing reports show it.
    /// </summary>
    public interface IRptUnProcessedActivity
    {
        string GSTCode { get; }

        double NormalRate { get; }

        decimal? RateBasis { get; }

        decimal RateBilled { get; }

        string Selected { get; }

        bool Status { get; }

        decimal TotalDiff { get; }

        short Type { get; }

        string UnitDiff { get; }

        int PayrollType { get; }

        int Id { get; }
    }
}
