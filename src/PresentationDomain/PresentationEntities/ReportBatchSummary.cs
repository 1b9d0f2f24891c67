using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A report batch with the number of reports in it.
    /// </summary>
    public class ReportBatchSummary : IReportBatchSummary
    {
        public int Id { get; set; }

        public string BatchName { get; set; }

        public int ReportCount { get; set; }
    }
}
