namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
    using System;

    /// <summary>
    /// Serializable row for the job profit and loss report: an account of a job with its amount
    /// for the range, for the year to date and before the range.
    /// </summary>
    [Serializable]
    public class RptJobProfitAndLoss : IRptJobProfitAndLoss
    {
        public int Id { get; set; }

        public IRptAccountSummary Account { get; set; }

        public IRptJob Job { get; set; }

        public decimal SelectedPeriod { get; set; }

        public decimal YearToDate { get; set; }

        public decimal BeginningBalance { get; set; }
    }
}
