namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The span of a payroll register report: one month, one quarter of the payroll year split in
    /// months, or the year split in quarters.
    /// </summary>
    public enum ReportingPeriod
    {
        Month = 0,
        /// <summary>July to September.</summary>
        Quarter1 = 1,
        /// <summary>October to December.</summary>
        Quarter2 = 2,
        /// <summary>January to March.</summary>
        Quarter3 = 3,
        /// <summary>April to June.</summary>
        Quarter4 = 4,
        /// <summary>The payroll year in four quarters.</summary>
        Year = 5,
        /// <summary>The same periods under the names the payroll category summary uses.</summary>
        OneMonth = Month,
        ThreeMonths = Quarter1,
        ThreeMonthsOctober = Quarter2,
        ThreeMonthsJanuary = Quarter3,
        ThreeMonthsApril = Quarter4,
        FourMonths = Year
    }
}
